using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The ESM TTX situation manual, opened from the Prepare Documents step.
    /// </summary>
    public class EsmSitMan : EsmTtxDocument
    {
        public EsmSitMan(EsmTtxModel model)
            : base(model, TtxDocumentKind.SituationManual)
        {
        }
    }
}

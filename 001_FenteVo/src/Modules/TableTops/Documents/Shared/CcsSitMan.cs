using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The CCS TTX situation manual, opened from the Prepare Documents step.
    /// </summary>
    public class CcsSitMan : CcsTtxDocument
    {
        public CcsSitMan(CcsTtxModel model)
            : base(model, TtxDocumentKind.SituationManual)
        {
        }
    }
}

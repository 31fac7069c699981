using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The CMP TTX situation manual, opened from the Prepare Documents step.
    /// </summary>
    public class CmpSitMan : CmpTtxDocument
    {
        public CmpSitMan(CmpTtxModel model)
            : base(model, TtxDocumentKind.SituationManual)
        {
        }
    }
}

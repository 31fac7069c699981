using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The WQM TTX situation manual, opened from the Prepare Documents step.
    /// </summary>
    public class WqmSitMan : WqmTtxDocument
    {
        public WqmSitMan(WqmTtxModel model)
            : base(model, TtxDocumentKind.SituationManual)
        {
        }
    }
}

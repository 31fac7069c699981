using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The WQM TTX scenario document, opened from the Review Scenario step.
    /// </summary>
    public class WqmScenario : WqmTtxDocument
    {
        public WqmScenario(WqmTtxModel model)
            : base(model, TtxDocumentKind.Scenario)
        {
        }
    }
}

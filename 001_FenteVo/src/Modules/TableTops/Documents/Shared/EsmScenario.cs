using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The ESM TTX scenario document, opened from the Review Scenario step.
    /// </summary>
    public class EsmScenario : EsmTtxDocument
    {
        public EsmScenario(EsmTtxModel model)
            : base(model, TtxDocumentKind.Scenario)
        {
        }
    }
}

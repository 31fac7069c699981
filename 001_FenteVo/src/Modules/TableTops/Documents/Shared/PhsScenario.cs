using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The PHS TTX scenario document, opened from the Review Scenario step.
    /// </summary>
    public class PhsScenario : PhsTtxDocument
    {
        public PhsScenario(PhsTtxModel model)
            : base(model, TtxDocumentKind.Scenario)
        {
        }
    }
}

using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The SC TTX scenario document, opened from the Review Scenario step.
    /// </summary>
    public class ScScenario : ScTtxDocument
    {
        public ScScenario(ScTtxModel model)
            : base(model, TtxDocumentKind.Scenario)
        {
        }
    }
}

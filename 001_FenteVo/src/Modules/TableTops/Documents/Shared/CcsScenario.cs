using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The CCS TTX scenario document, opened from the Review Scenario step.
    /// </summary>
    public class CcsScenario : CcsTtxDocument
    {
        public CcsScenario(CcsTtxModel model)
            : base(model, TtxDocumentKind.Scenario)
        {
        }
    }
}

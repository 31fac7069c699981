using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The CMP TTX scenario document, opened from the Review Scenario step.
    /// </summary>
    public class CmpScenario : CmpTtxDocument
    {
        public CmpScenario(CmpTtxModel model)
            : base(model, TtxDocumentKind.Scenario)
        {
        }
    }
}

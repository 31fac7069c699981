using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The after-action report of a TTX of any type, opened from the After Action Report step:
    /// the exercise, its objectives, response plans, partner agencies, participants and evaluators.
    /// </summary>
    public class TtxAfterActionReport : TtxDocument
    {
        public TtxAfterActionReport(TtxModel model)
            : base(model, TtxDocumentKind.AfterActionReport, null)
        {
        }
    }
}

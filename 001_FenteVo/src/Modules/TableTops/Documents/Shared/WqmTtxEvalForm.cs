using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The WQM TTX evaluation form, opened from the Prepare Documents step.
    /// </summary>
    public class WqmTtxEvalForm : WqmTtxDocument
    {
        public WqmTtxEvalForm(WqmTtxModel model)
            : base(model, TtxDocumentKind.EvaluationForm)
        {
        }
    }
}

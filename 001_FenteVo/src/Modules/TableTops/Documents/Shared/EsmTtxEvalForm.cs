using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The ESM TTX evaluation form, opened from the Prepare Documents step.
    /// </summary>
    public class EsmTtxEvalForm : EsmTtxDocument
    {
        public EsmTtxEvalForm(EsmTtxModel model)
            : base(model, TtxDocumentKind.EvaluationForm)
        {
        }
    }
}

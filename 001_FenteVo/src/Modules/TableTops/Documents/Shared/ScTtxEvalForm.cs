using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The SC TTX evaluation form, opened from the Prepare Documents step.
    /// </summary>
    public class ScTtxEvalForm : ScTtxDocument
    {
        public ScTtxEvalForm(ScTtxModel model)
            : base(model, TtxDocumentKind.EvaluationForm)
        {
        }
    }
}

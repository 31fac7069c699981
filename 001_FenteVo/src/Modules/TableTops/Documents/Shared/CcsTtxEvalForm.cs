using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The CCS TTX evaluation form, opened from the Prepare Documents step.
    /// </summary>
    public class CcsTtxEvalForm : CcsTtxDocument
    {
        public CcsTtxEvalForm(CcsTtxModel model)
            : base(model, TtxDocumentKind.EvaluationForm)
        {
        }
    }
}

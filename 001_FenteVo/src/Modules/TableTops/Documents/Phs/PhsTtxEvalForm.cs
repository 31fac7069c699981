using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Documents.Shared;

namespace FenteVo.Modules.TableTops.Documents.Phs
{
    /// <summary>
    /// The PHS TTX evaluation form, opened from the Prepare Documents step.
    /// </summary>
    public class PhsTtxEvalForm : PhsTtxDocument
    {
        public PhsTtxEvalForm(PhsTtxModel model)
            : base(model, TtxDocumentKind.EvaluationForm)
        {
        }
    }
}

using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Documents.Shared
{
    /// <summary>
    /// The CMP TTX evaluation form, opened from the Prepare Documents step.
    /// </summary>
    public class CmpTtxEvalForm : CmpTtxDocument
    {
        public CmpTtxEvalForm(CmpTtxModel model)
            : base(model, TtxDocumentKind.EvaluationForm)
        {
        }
    }
}

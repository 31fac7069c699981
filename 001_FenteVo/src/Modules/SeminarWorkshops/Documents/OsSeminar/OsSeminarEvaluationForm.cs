/*
 * An evaluation form whose constructor only forwards the SwModel and "OS Seminar" to
 * SwEvaluationForm.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.OsSeminar
{
    /// <summary>
    /// The OS Seminar evaluation form.
    /// </summary>
    public class OsSeminarEvaluationForm : SwEvaluationForm
    {
        public OsSeminarEvaluationForm(SwModel model) : base(model, "OS Seminar")
        {
        }
    }
}

/*
 * Adds no members of its own; the constructor passes the SwModel and the label "NIMS Seminar" to
 * SwEvaluationForm.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.NimsSeminar
{
    /// <summary>
    /// The NIMS Seminar evaluation form.
    /// </summary>
    public class NimsSeminarEvaluationForm : SwEvaluationForm
    {
        public NimsSeminarEvaluationForm(SwModel model) : base(model, "NIMS Seminar")
        {
        }
    }
}

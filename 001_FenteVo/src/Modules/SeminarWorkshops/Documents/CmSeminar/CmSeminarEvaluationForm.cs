/*
 * Adds no members; its constructor only hands the SwModel and the label "CM Seminar" to
 * SwEvaluationForm.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.CmSeminar
{
    /// <summary>
    /// The CM Seminar evaluation form.
    /// </summary>
    public class CmSeminarEvaluationForm : SwEvaluationForm
    {
        public CmSeminarEvaluationForm(SwModel model) : base(model, "CM Seminar")
        {
        }
    }
}

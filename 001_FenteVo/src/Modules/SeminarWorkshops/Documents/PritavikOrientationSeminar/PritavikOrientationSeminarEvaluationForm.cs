/*
 * Names the shared evaluation form for the Pritavik Orientation Seminar; SwEvaluationForm fills
 * the fields, leaving out the participants.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.PritavikOrientationSeminar
{
    /// <summary>
    /// The Pritavik Orientation Seminar evaluation form.
    /// </summary>
    public class PritavikOrientationSeminarEvaluationForm : SwEvaluationForm
    {
        /// <summary>
        /// The base appends " Evaluation Form", so the title becomes "Pritavik Orientation Seminar
        /// Evaluation Form".
        /// </summary>
        public PritavikOrientationSeminarEvaluationForm(SwModel model) : base(model, "Pritavik Orientation Seminar")
        {
        }
    }
}

/*
 * Names the shared evaluation form for the Pritavik Training Program Seminar; SwEvaluationForm
 * fills the fields, leaving out the participants.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.PritavikTrainingProgramSeminar
{
    /// <summary>
    /// The Pritavik Training Program Seminar evaluation form.
    /// </summary>
    public class PritavikTrainingProgramSeminarEvaluationForm : SwEvaluationForm
    {
        /// <summary>
        /// The base appends " Evaluation Form", so the title becomes "Pritavik Training Program
        /// Seminar Evaluation Form".
        /// </summary>
        public PritavikTrainingProgramSeminarEvaluationForm(SwModel model) : base(model, "Pritavik Training Program Seminar")
        {
        }
    }
}

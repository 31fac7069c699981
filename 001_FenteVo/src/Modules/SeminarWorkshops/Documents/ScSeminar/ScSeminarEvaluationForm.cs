/*
 * Names the shared evaluation form for the SC Seminar; SwEvaluationForm fills the fields, leaving
 * out the participants.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.ScSeminar
{
    /// <summary>
    /// The SC Seminar evaluation form.
    /// </summary>
    public class ScSeminarEvaluationForm : SwEvaluationForm
    {
        /// <summary>
        /// The base appends " Evaluation Form", so the title becomes "SC Seminar Evaluation Form".
        /// </summary>
        public ScSeminarEvaluationForm(SwModel model) : base(model, "SC Seminar")
        {
        }
    }
}

/*
 * Names the shared evaluation form for the RPI Seminar; SwEvaluationForm fills the fields, leaving
 * out the participants.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.RpiSeminar
{
    /// <summary>
    /// The RPI Seminar evaluation form.
    /// </summary>
    public class RpiSeminarEvaluationForm : SwEvaluationForm
    {
        /// <summary>
        /// The base appends " Evaluation Form", so the title becomes "RPI Seminar Evaluation Form".
        /// </summary>
        public RpiSeminarEvaluationForm(SwModel model) : base(model, "RPI Seminar")
        {
        }
    }
}

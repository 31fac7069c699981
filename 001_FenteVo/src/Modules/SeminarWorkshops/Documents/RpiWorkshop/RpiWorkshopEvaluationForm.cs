/*
 * Names the shared evaluation form for the RPI Workshop; SwEvaluationForm fills the fields,
 * leaving out the participants.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.RpiWorkshop
{
    /// <summary>
    /// The RPI Workshop evaluation form.
    /// </summary>
    public class RpiWorkshopEvaluationForm : SwEvaluationForm
    {
        /// <summary>
        /// The base appends " Evaluation Form", so the title becomes "RPI Workshop Evaluation
        /// Form".
        /// </summary>
        public RpiWorkshopEvaluationForm(SwModel model) : base(model, "RPI Workshop")
        {
        }
    }
}

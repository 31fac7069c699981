/*
 * Names the shared evaluation form for the TLD Workshop; SwEvaluationForm fills the fields,
 * leaving out the participants.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.TldWorkshop
{
    /// <summary>
    /// The TLD Workshop evaluation form.
    /// </summary>
    public class TldWorkshopEvaluationForm : SwEvaluationForm
    {
        /// <summary>
        /// The base appends " Evaluation Form", so the title becomes "TLD Workshop Evaluation
        /// Form".
        /// </summary>
        public TldWorkshopEvaluationForm(SwModel model) : base(model, "TLD Workshop")
        {
        }
    }
}

/*
 * Names the shared evaluation form for the Pritavik Outreach Seminar; SwEvaluationForm fills the
 * fields, leaving out the participants.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.PritavikOutreach
{
    /// <summary>
    /// The Pritavik Outreach Seminar evaluation form.
    /// </summary>
    public class PritavikOutreachSeminarEvaluationForm : SwEvaluationForm
    {
        /// <summary>
        /// The base appends " Evaluation Form", so the title becomes "Pritavik Outreach Seminar
        /// Evaluation Form".
        /// </summary>
        public PritavikOutreachSeminarEvaluationForm(SwModel model) : base(model, "Pritavik Outreach Seminar")
        {
        }
    }
}

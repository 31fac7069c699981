using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.Shared
{
    /// <summary>
    /// The evaluation form handed out at a seminar or workshop: what, when, where, the objective,
    /// the speakers and the facilitators being evaluated.
    /// </summary>
    public class SwEvaluationForm : SwDocument
    {
        public SwEvaluationForm(SwModel model, string exerciseName) : base(model, exerciseName + " Evaluation Form")
        {
        }

        protected override void PopulateFields()
        {
            UpdateSwFields();
            UpdateSpeakerFields();
        }
    }
}

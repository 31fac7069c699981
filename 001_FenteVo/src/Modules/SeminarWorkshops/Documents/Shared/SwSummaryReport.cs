using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.Shared
{
    /// <summary>
    /// The summary report of a seminar or workshop: what, when, where, the objective, who spoke,
    /// who facilitated and who took part.
    /// </summary>
    public class SwSummaryReport : SwDocument
    {
        public SwSummaryReport(SwModel model, string exerciseName) : base(model, exerciseName + " Summary Report")
        {
        }

        protected override void PopulateFields()
        {
            UpdateSwFields();
            UpdateSpeakerFields();
            UpdateParticipantFields();
        }
    }
}

/*
 * Names the shared summary report for the Pritavik Outreach Seminar; SwSummaryReport supplies
 * every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.PritavikOutreach
{
    /// <summary>
    /// The Pritavik Outreach Seminar summary report.
    /// </summary>
    public class PritavikOutreachSeminarSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "Pritavik Outreach Seminar
        /// Summary Report".
        /// </summary>
        public PritavikOutreachSeminarSummaryReport(SwModel model) : base(model, "Pritavik Outreach Seminar")
        {
        }
    }
}

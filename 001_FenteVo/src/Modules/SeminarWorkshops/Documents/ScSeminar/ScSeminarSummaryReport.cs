/*
 * Names the shared summary report for the SC Seminar; SwSummaryReport supplies every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.ScSeminar
{
    /// <summary>
    /// The SC Seminar summary report.
    /// </summary>
    public class ScSeminarSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "SC Seminar Summary Report".
        /// </summary>
        public ScSeminarSummaryReport(SwModel model) : base(model, "SC Seminar")
        {
        }
    }
}

/*
 * Names the shared summary report for the Pritavik Orientation Seminar; SwSummaryReport supplies
 * every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.PritavikOrientationSeminar
{
    /// <summary>
    /// The Pritavik Orientation Seminar summary report.
    /// </summary>
    public class PritavikOrientationSeminarSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "Pritavik Orientation Seminar
        /// Summary Report".
        /// </summary>
        public PritavikOrientationSeminarSummaryReport(SwModel model) : base(model, "Pritavik Orientation Seminar")
        {
        }
    }
}

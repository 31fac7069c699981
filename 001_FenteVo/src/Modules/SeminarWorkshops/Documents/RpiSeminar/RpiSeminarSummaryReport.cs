/*
 * Names the shared summary report for the RPI Seminar; SwSummaryReport supplies every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.RpiSeminar
{
    /// <summary>
    /// The RPI Seminar summary report.
    /// </summary>
    public class RpiSeminarSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "RPI Seminar Summary Report".
        /// </summary>
        public RpiSeminarSummaryReport(SwModel model) : base(model, "RPI Seminar")
        {
        }
    }
}

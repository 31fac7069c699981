/*
 * Names the shared summary report for the OS Workshop; SwSummaryReport supplies every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.OsWorkshop
{
    /// <summary>
    /// The OS Workshop summary report.
    /// </summary>
    public class OsWorkshopSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "OS Workshop Summary Report".
        /// </summary>
        public OsWorkshopSummaryReport(SwModel model) : base(model, "OS Workshop")
        {
        }
    }
}

/*
 * Names the shared summary report for the RPI Workshop; SwSummaryReport supplies every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.RpiWorkshop
{
    /// <summary>
    /// The RPI Workshop summary report.
    /// </summary>
    public class RpiWorkshopSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "RPI Workshop Summary Report".
        /// </summary>
        public RpiWorkshopSummaryReport(SwModel model) : base(model, "RPI Workshop")
        {
        }
    }
}

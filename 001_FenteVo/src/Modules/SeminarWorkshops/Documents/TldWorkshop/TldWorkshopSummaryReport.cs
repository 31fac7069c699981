/*
 * Names the shared summary report for the TLD Workshop; SwSummaryReport supplies every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.TldWorkshop
{
    /// <summary>
    /// The TLD Workshop summary report.
    /// </summary>
    public class TldWorkshopSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "TLD Workshop Summary Report".
        /// </summary>
        public TldWorkshopSummaryReport(SwModel model) : base(model, "TLD Workshop")
        {
        }
    }
}

/*
 * A summary report that adds no members; the constructor forwards the SwModel and "ICS Workshop"
 * to SwSummaryReport.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.IcsWorkshop
{
    /// <summary>
    /// The ICS Workshop summary report.
    /// </summary>
    public class IcsWorkshopSummaryReport : SwSummaryReport
    {
        public IcsWorkshopSummaryReport(SwModel model) : base(model, "ICS Workshop")
        {
        }
    }
}

/*
 * Declares nothing beyond a constructor that hands the SwModel and "ICS Seminar" to
 * SwSummaryReport.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.IcsSeminar
{
    /// <summary>
    /// The ICS Seminar summary report.
    /// </summary>
    public class IcsSeminarSummaryReport : SwSummaryReport
    {
        public IcsSeminarSummaryReport(SwModel model) : base(model, "ICS Seminar")
        {
        }
    }
}

/*
 * Declares only a constructor, which passes the SwModel and the label "OS Seminar" to
 * SwSummaryReport.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.OsSeminar
{
    /// <summary>
    /// The OS Seminar summary report.
    /// </summary>
    public class OsSeminarSummaryReport : SwSummaryReport
    {
        public OsSeminarSummaryReport(SwModel model) : base(model, "OS Seminar")
        {
        }
    }
}

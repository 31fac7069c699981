/*
 * A summary report with no members of its own; the constructor passes the SwModel and "CM Seminar"
 * to SwSummaryReport.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.CmSeminar
{
    /// <summary>
    /// The CM Seminar summary report.
    /// </summary>
    public class CmSeminarSummaryReport : SwSummaryReport
    {
        public CmSeminarSummaryReport(SwModel model) : base(model, "CM Seminar")
        {
        }
    }
}

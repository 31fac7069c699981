/*
 * Its constructor hands the SwModel and "NIMS Seminar" to the SwSummaryReport base, and the class
 * declares nothing else.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.NimsSeminar
{
    /// <summary>
    /// The NIMS Seminar summary report.
    /// </summary>
    public class NimsSeminarSummaryReport : SwSummaryReport
    {
        public NimsSeminarSummaryReport(SwModel model) : base(model, "NIMS Seminar")
        {
        }
    }
}

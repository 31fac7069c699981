/*
 * Names the shared summary report for the Pritavik Training Program Seminar; SwSummaryReport
 * supplies every field.
 */
using FenteVo.Modules.SeminarWorkshops.Documents.Shared;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Documents.PritavikTrainingProgramSeminar
{
    /// <summary>
    /// The Pritavik Training Program Seminar summary report.
    /// </summary>
    public class PritavikTrainingProgramSeminarSummaryReport : SwSummaryReport
    {
        /// <summary>
        /// The base appends " Summary Report", so the title becomes "Pritavik Training Program
        /// Seminar Summary Report".
        /// </summary>
        public PritavikTrainingProgramSeminarSummaryReport(SwModel model) : base(model, "Pritavik Training Program Seminar")
        {
        }
    }
}

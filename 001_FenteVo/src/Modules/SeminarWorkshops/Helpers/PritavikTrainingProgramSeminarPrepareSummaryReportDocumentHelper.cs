using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Documents.PritavikTrainingProgramSeminar;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// A helper for Training Program Seminar Document Actions
    /// </summary>
    public class PritavikTrainingProgramSeminarPrepareSummaryReportDocumentHelper : DocumentHelper, IPrepareSummaryReportDocumentHelper
    {
        /// <summary>
        /// Creates and opens a Summary Report document
        /// </summary>
        /// <param name="model">The seminar/workshop model</param>
        public void DisplaySummaryReport(SwModel model)
        {
            PritavikTrainingProgramSeminarSummaryReport srDocument = new PritavikTrainingProgramSeminarSummaryReport(model);
            // The file name does not follow the class name. Locate the generated document by this
            // exact string, passed through GetDocumentPath.
            string path = GetDocumentPath("NORRELIXTrainingProgram_SeminarSummaryReport.docx");
            // The package must be fully written before OpenDocument opens that path.
            srDocument.CreatePackage(path);
            OpenDocument(path);
        }
    }
}

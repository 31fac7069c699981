using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Documents.PritavikOutreach;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// A helper for Outreach Seminar Document Actions
    /// </summary>
    public class PritavikOutreachSeminarPrepareSummaryReportDocumentHelper : DocumentHelper, IPrepareSummaryReportDocumentHelper
    {
        /// <summary>
        /// Creates and opens a Summary Report document
        /// </summary>
        /// <param name="model">The seminar/workshop model</param>
        public void DisplaySummaryReport(SwModel model)
        {
            PritavikOutreachSeminarSummaryReport srDocument = new PritavikOutreachSeminarSummaryReport(model);
            // The file name does not follow the class name. Locate the generated document by this
            // exact string.
            string path = GetDocumentPath("NORRELIXOutreach_SeminarSummaryReport.docx");
            // The package must be fully written before OpenDocument opens that path.
            srDocument.CreatePackage(path);
            OpenDocument(path);
        }
    }
}

using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Documents.OsWorkshop;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// A helper for OS Workshop Document Actions
    /// </summary>
    public class OsWorkshopPrepareSummaryReportDocumentHelper : DocumentHelper, IPrepareSummaryReportDocumentHelper
    {
        /// <summary>
        /// Creates and opens a Summary Report document
        /// </summary>
        /// <param name="model">The seminar/workshop model</param>
        public void DisplaySummaryReport(SwModel model)
        {
            OsWorkshopSummaryReport srDocument = new OsWorkshopSummaryReport(model);
            // The file name is fixed for this report type and passed through GetDocumentPath.
            string path = GetDocumentPath("OS_WorkshopSummaryReport.docx");
            // The package must be fully written before OpenDocument opens that path.
            srDocument.CreatePackage(path);
            OpenDocument(path);
        }
    }
}

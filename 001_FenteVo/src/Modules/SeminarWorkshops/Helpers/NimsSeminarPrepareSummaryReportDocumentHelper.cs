using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Documents.NimsSeminar;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// A helper for NIMS Seminar Document Actions
    /// </summary>
    public class NimsSeminarPrepareSummaryReportDocumentHelper : DocumentHelper, IPrepareSummaryReportDocumentHelper
    {
        /// <summary>
        /// Creates and opens a Summary Report document
        /// </summary>
        /// <param name="model">The seminar/workshop model</param>
        public void DisplaySummaryReport(SwModel model)
        {
            NimsSeminarSummaryReport srDocument = new NimsSeminarSummaryReport(model);
            // The file name is fixed for this report type and passed through GetDocumentPath.
            string path = GetDocumentPath("NIMS_SeminarSummaryReport.docx");
            // The package must be fully written before OpenDocument opens that path.
            srDocument.CreatePackage(path);
            OpenDocument(path);
        }
    }
}

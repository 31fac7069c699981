using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Documents.RpiSeminar;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// A helper for RPI Seminar Document Actions
    /// </summary>
    public class RpiSeminarPrepareSummaryReportDocumentHelper : DocumentHelper, IPrepareSummaryReportDocumentHelper
    {
        /// <summary>
        /// Creates and opens a Summary Report document
        /// </summary>
        /// <param name="model">The seminar/workshop model</param>
        public void DisplaySummaryReport(SwModel model)
        {
            RpiSeminarSummaryReport srDocument = new RpiSeminarSummaryReport(model);
            // The file name is fixed for this report type and passed through GetDocumentPath.
            string path = GetDocumentPath("RPI_SeminarSummaryReport.docx");
            // The package must be fully written before OpenDocument opens that path.
            srDocument.CreatePackage(path);
            OpenDocument(path);
        }
    }
}

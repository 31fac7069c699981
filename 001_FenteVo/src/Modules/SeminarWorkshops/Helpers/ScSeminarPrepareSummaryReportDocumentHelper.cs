using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Documents.ScSeminar;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// A helper for SC Seminar Document Actions
    /// </summary>
    public class ScSeminarPrepareSummaryReportDocumentHelper : DocumentHelper, IPrepareSummaryReportDocumentHelper
    {
        /// <summary>
        /// Creates and opens a Summary Report document
        /// </summary>
        /// <param name="model">The seminar/workshop model</param>
        public void DisplaySummaryReport(SwModel model)
        {
            ScSeminarSummaryReport srDocument = new ScSeminarSummaryReport(model);
            // The file name is fixed for this report type and passed through GetDocumentPath.
            string path = GetDocumentPath("SC_SeminarSummaryReport.docx");
            // The package must be fully written before OpenDocument opens that path.
            srDocument.CreatePackage(path);
            OpenDocument(path);
        }
    }
}

using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Documents.CmSeminar;
using FenteVo.Modules.SeminarWorkshops.Models;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// A helper for CM Seminar Document Actions
    /// </summary>
    public class CmSeminarPrepareSummaryReportDocumentHelper : DocumentHelper, IPrepareSummaryReportDocumentHelper
    {
        /// <summary>
        /// Creates and opens a Summary Report document
        /// </summary>
        /// <param name="model">The seminar/workshop model</param>
        public void DisplaySummaryReport(SwModel model)
        {
            CmSeminarSummaryReport srDocument = new CmSeminarSummaryReport(model);
            // The file name is fixed for this report type and passed through GetDocumentPath.
            string path = GetDocumentPath("CM_SeminarSummaryReport.docx");
            // The package must be fully written before OpenDocument opens that path.
            srDocument.CreatePackage(path);
            OpenDocument(path);
        }
    }
}

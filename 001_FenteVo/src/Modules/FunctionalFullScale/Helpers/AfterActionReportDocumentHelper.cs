/*
 * Builds the after-action report from the exercise model, writes it as a Word package at a path
 * derived from a fixed file name, then opens that file.
 */
using FenteVo.Modules.FunctionalFullScale.Documents.Shared;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// Writes the after-action report from the exercise model and opens it.
    /// </summary>
    public class AfterActionReportDocumentHelper : DocumentHelper, IAfterActionReportDocumentHelper
    {
        public void DisplayAfterActionReport(FfsModel model)
        {
            var document = new FfsAfterActionReport(model);
            var directoryName = GetDocumentPath("FfsAfterActionReport.docx");
            // The package is written before OpenDocument so the file exists at that path when it
            // is opened.
            document.CreatePackage(directoryName);
            OpenDocument(directoryName);
        }
    }
}

/*
 * Supplies the TLD workshop's material for the develop-materials step: a fixed presentation, a
 * fixed spreadsheet handout, and an evaluation form generated from the seminar model. Every other
 * display method required by the interface throws NotImplementedException for this workshop.
 */
using System;
using FenteVo.Modules.SeminarWorkshops.Documents.TldWorkshop;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class TldWorkshopDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            var powerpoint = GetDocumentPath("SeminarWorkshops", "TldWorkshop", "TLD_WorkshopPresentation.pptx");
            OpenPresentation(powerpoint);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // A new form is generated from the model on every call and written to a path made from
            // the file name alone. CreatePackage runs first so OpenDocument finds the file.
            var document = new TldWorkshopEvaluationForm(model);
            var saveDocumentPath = GetDocumentPath("TLD_WorkshopEvaluationForm.docx");
            document.CreatePackage(saveDocumentPath);
            OpenDocument(saveDocumentPath);
        }

        public void DisplayTldHandout()
        {
            // The handout is a stored workbook, so it is opened with OpenSpreadsheet instead of
            // the document or PDF openers.
            var excel = GetDocumentPath("SeminarWorkshops", "TldWorkshop", "TLD_WorkshopHandout.xlsx");
            OpenSpreadsheet(excel);
        }

        // Not offered for this workshop type, as in the other types' helpers.
        public void DisplayIcsPosition() { throw new NotImplementedException(); }
        public void DisplayIcs207() { throw new NotImplementedException(); }
        public void DisplayScPlanTemplate() { throw new NotImplementedException(); }
        public void DisplayScCustodyForm() { throw new NotImplementedException(); }
        public void DisplayScResultsForm() { throw new NotImplementedException(); }
        public void DisplayScDocumentationForm() { throw new NotImplementedException(); }
        public void DisplayScReportForm() { throw new NotImplementedException(); }
    }
}

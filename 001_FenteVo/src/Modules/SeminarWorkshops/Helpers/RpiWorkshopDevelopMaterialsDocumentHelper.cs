/*
 * Supplies the RPI workshop's material for the develop-materials step: a fixed presentation from
 * the workshop's folder, and an evaluation form generated from the seminar model. All other
 * interface methods throw NotImplementedException, so the view must not offer them for this
 * workshop.
 */
using System;
using FenteVo.Modules.SeminarWorkshops.Documents.RpiWorkshop;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class RpiWorkshopDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // The presentation is a stored file, so it opens the same whatever the model holds.
            var powerpoint = GetDocumentPath("SeminarWorkshops", "RpiWorkshop", "RPI_WorkshopPresentation.pptx");
            OpenPresentation(powerpoint);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // The form is rebuilt from the model on each call and written to a path made from its
            // file name alone. CreatePackage must finish before OpenDocument, or there is no file
            // to open.
            var document = new RpiWorkshopEvaluationForm(model);
            var saveDocumentPath = GetDocumentPath("RPI_WorkshopEvaluationForm.docx");
            document.CreatePackage(saveDocumentPath);
            OpenDocument(saveDocumentPath);
        }

        // Not offered for this workshop type, as in the other types' helpers.
        public void DisplayIcsPosition() { throw new NotImplementedException(); }
        public void DisplayIcs207() { throw new NotImplementedException(); }
        public void DisplayTldHandout() { throw new NotImplementedException(); }
        public void DisplayScPlanTemplate() { throw new NotImplementedException(); }
        public void DisplayScCustodyForm() { throw new NotImplementedException(); }
        public void DisplayScResultsForm() { throw new NotImplementedException(); }
        public void DisplayScDocumentationForm() { throw new NotImplementedException(); }
        public void DisplayScReportForm() { throw new NotImplementedException(); }
    }
}

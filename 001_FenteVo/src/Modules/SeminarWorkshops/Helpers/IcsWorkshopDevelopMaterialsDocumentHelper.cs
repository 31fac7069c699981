/*
 * Supplies the ICS workshop's material for the develop-materials step: a fixed presentation, two
 * fixed PDF handouts from the workshop folder, and an evaluation form generated from the seminar
 * model. The remaining interface methods belong to other workshop types, and here they throw
 * NotImplementedException.
 */
using System;
using FenteVo.Modules.SeminarWorkshops.Documents.IcsWorkshop;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IcsWorkshopDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            var powerpoint = GetDocumentPath("SeminarWorkshops", "IcsWorkshop", "ICS_WorkshopPresentation.pptx");
            OpenPresentation(powerpoint);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // A fresh form is built from the model on every call and written to a path made from
            // the file name alone. It is opened only after CreatePackage has written it.
            var document = new IcsWorkshopEvaluationForm(model);
            var saveDocumentPath = GetDocumentPath("ICS_WorkshopEvaluationForm.docx");
            document.CreatePackage(saveDocumentPath);
            OpenDocument(saveDocumentPath);
        }

        public void DisplayIcs207()
        {
            // Opened with OpenPdf, unlike the presentation and Word files elsewhere in this class.
            var pdf = GetDocumentPath("SeminarWorkshops", "IcsWorkshop", "ICS_Form207.pdf");
            OpenPdf(pdf);
        }

        public void DisplayIcsPosition()
        {
            // Another fixed PDF from the same workshop folder; the model plays no part.
            var pdf = GetDocumentPath("SeminarWorkshops", "IcsWorkshop", "Tab10_SummaryofMajorICSPositions.pdf");
            OpenPdf(pdf);
        }

        // Not offered for this workshop type, as in the other types' helpers.
        public void DisplayTldHandout() { throw new NotImplementedException(); }
        public void DisplayScPlanTemplate() { throw new NotImplementedException(); }
        public void DisplayScCustodyForm() { throw new NotImplementedException(); }
        public void DisplayScResultsForm() { throw new NotImplementedException(); }
        public void DisplayScDocumentationForm() { throw new NotImplementedException(); }
        public void DisplayScReportForm() { throw new NotImplementedException(); }
    }
}

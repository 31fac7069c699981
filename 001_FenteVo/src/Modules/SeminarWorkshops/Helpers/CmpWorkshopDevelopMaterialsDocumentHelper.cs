/*
 * Supplies the CMP workshop's material for the develop-materials step: a fixed presentation taken
 * from the workshop's folder, and an evaluation form generated from the seminar model. Every other
 * display method the interface requires throws NotImplementedException, so the step's view must
 * never call them for this workshop.
 */
using System;
using FenteVo.Modules.SeminarWorkshops.Documents.CmpWorkshop;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class CmpWorkshopDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        /// <summary>
        /// The same presentation file opens whatever the model holds.
        /// </summary>
        public void DisplayPresentation(SwModel model)
        {
            var powerpoint = GetDocumentPath("SeminarWorkshops", "CmpWorkshop", "CMP_WorkshopPresentation.pptx");
            OpenPresentation(powerpoint);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // A new form is built from the model on each call and written to a path made from the
            // file name alone. CreatePackage has to run before OpenDocument so the file exists
            // when it is opened.
            var document = new CmpWorkshopEvaluationForm(model);
            var saveDocumentPath = GetDocumentPath("CM_WorkshopEvaluationForm.docx");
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

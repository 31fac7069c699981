/*
 * Supplies the develop-materials files for the ICS seminar. It opens a fixed deck from the
 * IcsSeminar folder, and it opens an evaluation form that is first generated from the current
 * model. An instance is created inside IcsSeminarHelper's workflow and reaches the
 * develop-materials commands through IDevelopMaterialsDocumentHelper.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Documents.IcsSeminar;
using Loya.Dameer;
using System.Windows;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IcsSeminarDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // Module folder, seminar folder and file name are all fixed, so every call opens the
            // same deck.
            var filePath = GetDocumentPath("SeminarWorkshops", "IcsSeminar", "ICS_SeminarPresentation.pptx");
            OpenPresentation(filePath);
        }
        public void DisplayEvaluationForm(SwModel model)
        {
            // The form object is created from the model. CreatePackage then writes it to the path,
            // and only after that does OpenDocument open the same path; reversing these calls
            // would open the path before the form is written.
            var evaluationForm = new IcsSeminarEvaluationForm(model);
            var filePath = GetDocumentPath("ICS_SeminarEvaluationForm.docx");            
            evaluationForm.CreatePackage(filePath);
            OpenDocument(filePath);
        }

        public void DisplayIcs207()
        {
            throw new NotImplementedException();
        }
        public void DisplayIcsPosition()
        {
            throw new NotImplementedException();
        }

        public void DisplayTldHandout()
        {
            throw new NotImplementedException();
        }
        
        public void DisplayScPlanTemplate()
        {
            throw new NotImplementedException();
        }
        
        public void DisplayScCustodyForm()
        {
            throw new NotImplementedException();
        }
        
        public void DisplayScResultsForm()
        {
            throw new NotImplementedException();
        }
        
        public void DisplayScDocumentationForm()
        {
            throw new NotImplementedException();
        }
        
        public void DisplayScReportForm()
        {
            throw new NotImplementedException();
        }
    }
}

/*
 * Supplies the develop-materials files for the NIMS seminar. It opens a fixed deck from the
 * NimsSeminar folder, and it opens an evaluation form that is generated from the current model
 * before it is opened. Callers use it only through IDevelopMaterialsDocumentHelper, so the shared
 * commands do not change when this seminar type is chosen.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Documents.NimsSeminar;
using Loya.Dameer;
using System.Windows;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class NimsSeminarDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // All three path segments are constant, so the same deck opens whatever the model
            // holds.
            var filePath = GetDocumentPath("SeminarWorkshops", "NimsSeminar", "NIMS_SeminarPresentation.pptx");
            OpenPresentation(filePath);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // The form is built from the model, and CreatePackage writes it to the path before
            // OpenDocument opens that path. The order matters, because opening first would not
            // show the form generated from this model.
            var evaluationForm = new NimsSeminarEvaluationForm(model);
            var filePath = GetDocumentPath("NIMS_SeminarEvaluationForm.docx");            
            evaluationForm.CreatePackage(filePath);
            OpenDocument(filePath);
        }
        public void DisplayIcsPosition() 
        {
            throw new NotImplementedException();
        }
        
        public void DisplayIcs207()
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

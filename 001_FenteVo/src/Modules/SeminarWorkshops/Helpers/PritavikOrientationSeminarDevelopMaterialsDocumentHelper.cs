/*
 * Supplies the develop-materials files for the Pritavik orientation seminar. It opens a fixed deck
 * from the PritavikOrientationSeminar folder, and it opens an evaluation form that is generated
 * from the current model before it is opened. Callers reach it only through
 * IDevelopMaterialsDocumentHelper, so the shared commands need no change for this seminar type.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Documents.PritavikOrientationSeminar;
using Loya.Dameer;
using System.Windows;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class PritavikOrientationSeminarDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // The folder and file name are constants, so every call opens the same deck whatever
            // the model holds.
            var filePath = GetDocumentPath("SeminarWorkshops", "PritavikOrientationSeminar", "NORRELIXOrientation_SeminarPresentation.pptx");            
            OpenPresentation(filePath);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // The form is built from the model, then CreatePackage writes it to the path and
            // OpenDocument opens that path. Swapping the last two calls would open the path before
            // the form is written.
            var evaluationForm = new PritavikOrientationSeminarEvaluationForm(model);
            var filePath = GetDocumentPath("NORRELIXOrientation_SeminarEvaluationForm.docx");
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

/*
 * Supplies the develop-materials files for the RPI seminar. It opens a fixed deck from the
 * RpiSeminar folder, and it opens an evaluation form that is generated from the current model
 * before it is opened. Callers use it only through IDevelopMaterialsDocumentHelper, so the shared
 * commands do not change when this seminar type is chosen.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Documents.RpiSeminar;
using Loya.Dameer;
using System.Windows;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class RpiSeminarDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // All three path segments are constant, so the same deck opens on every call.
            var filePath = GetDocumentPath("SeminarWorkshops", "RpiSeminar", "RPI_SeminarPresentation.pptx");
            OpenPresentation(filePath);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // The form is built from the model, and CreatePackage writes it to the path before
            // OpenDocument opens that path. The order matters, because opening first would not
            // show the form generated from this model.
            var evaluationForm = new RpiSeminarEvaluationForm(model);
            var filePath = GetDocumentPath("RPI_SeminarEvaluationForm.docx");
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

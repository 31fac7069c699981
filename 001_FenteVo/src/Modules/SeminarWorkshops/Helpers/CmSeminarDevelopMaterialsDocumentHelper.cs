/*
 * Supplies the develop-materials files for the CM seminar. It opens a fixed slide deck from the
 * CmSeminar folder, and it opens an evaluation form that is generated from the current model just
 * before opening. Callers reach it through IDevelopMaterialsDocumentHelper, so the shared command
 * wiring stays the same and only this implementation decides which files appear.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using Loya.Dameer;
using FenteVo.Modules.SeminarWorkshops.Documents.CmSeminar;
using System.Windows;


namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class CmSeminarDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // The path is built from three fixed segments (module folder, seminar folder and file
            // name), so every call opens the same deck.
            var filePath = GetDocumentPath("SeminarWorkshops", "CmSeminar", "Cm_SeminarPresentation.pptx");
            OpenPresentation(filePath);
        }

        public void DisplayEvaluationForm(SwModel model)
        {
            // The form is built from the model first. CreatePackage writes it to the path that
            // OpenDocument then opens, so these two calls must stay in this order.
            var evaluationForm = new CmSeminarEvaluationForm(model);
            var filePath = GetDocumentPath("CM_SeminarEvaluationForm.docx");            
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

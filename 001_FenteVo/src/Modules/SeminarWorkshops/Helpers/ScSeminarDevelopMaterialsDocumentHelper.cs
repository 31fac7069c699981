/*
 * Supplies the SC seminar's develop-materials files: a fixed slide deck, an evaluation form
 * generated from the model, and five site-characterization templates. Unlike the evaluation form,
 * the five templates are opened straight from the ScSeminar folder with no generation step, so
 * each call opens the stored file as it is.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Documents.ScSeminar;
using Loya.Dameer;
using System.Windows;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class ScSeminarDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // The deck path does not vary with the model.
            var filePath = GetDocumentPath("SeminarWorkshops", "ScSeminar", "SC_SeminarPresentation.pptx");
            OpenPresentation(filePath);
        }
        public void DisplayEvaluationForm(SwModel model)
        {
            // The form is written to its path by CreatePackage before OpenDocument opens that
            // path.
            var evaluationForm = new ScSeminarEvaluationForm(model);
            var filePath = GetDocumentPath("SC_SeminarEvaluationForm.docx");
            evaluationForm.CreatePackage(filePath);
            OpenDocument(filePath);
        }
        /// <summary>
        /// Each of these five methods pairs one DevelopMaterialsHelper command with one template.
        /// PlanTemplate, CustodyTemplate, ResultTemplate, DocTemplate and ReportTemplate reach them
        /// in that order.
        /// </summary>
        public void DisplayScPlanTemplate()
        { 
            var filePath = GetDocumentPath("SeminarWorkshops", "ScSeminar", "SiteCharacterizationPlanTemplate.docx");
            OpenDocument(filePath);
        }
        public void DisplayScCustodyForm()
        {
            var filePath = GetDocumentPath("SeminarWorkshops", "ScSeminar", "ChainofCustodyForm.docx");
            OpenDocument(filePath);
        }
        public void DisplayScResultsForm()
        {
            var filePath = GetDocumentPath("SeminarWorkshops", "ScSeminar", "FieldTestingResultsForm.docx");
            OpenDocument(filePath);
        }
        public void DisplayScDocumentationForm()
        {
            var filePath = GetDocumentPath("SeminarWorkshops", "ScSeminar", "SampleDocumentationForm.docx");
            OpenDocument(filePath);
        }
        public void DisplayScReportForm()
        {
            var filePath = GetDocumentPath("SeminarWorkshops", "ScSeminar", "SiteCharacterizationReportForm.docx");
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
    }
}

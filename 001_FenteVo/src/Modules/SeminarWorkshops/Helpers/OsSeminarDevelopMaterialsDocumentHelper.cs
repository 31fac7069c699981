/*
 * Supplies the develop-materials files for the OS seminar, with the slide deck chosen by the
 * model's ObjectiveId. DisplayPresentation tests five ObjectiveId values in turn and builds the
 * path of the matching deck in the OsSeminar folder. DisplayEvaluationForm generates a form from
 * the model, writes it to its path and then opens it.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Documents.OsSeminar;
using Loya.Dameer;
using System.Windows;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class OsSeminarDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // filePath keeps this initial value when ObjectiveId matches none of 219 to 223, and
            // OpenPresentation is still called with it.
            string filePath = "";
            // Each branch maps one ObjectiveId to one deck. For example, ObjectiveId 221 fails the
            // 219 and 223 tests and then selects ESMOperationalStrategy_SeminarPresentation.pptx.
            // Adding a deck means adding a branch here.
            if (model.Sw.ObjectiveId == 219 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsSeminar",
                    "OperationalStrategy_SeminarPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 223 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsSeminar",
                    "CCSOperationalStrategy_SeminarPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 221 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsSeminar",
                    "ESMOperationalStrategy_SeminarPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 222 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsSeminar",
                    "PHSOperationalStrategy_SeminarPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 220 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsSeminar",
                    "WQMOperationalStrategy_SeminarPresentation.pptx");
            }
            // One open call serves all five branches, so only the path differs between objectives.
            OpenPresentation(filePath);
        }
        public void DisplayEvaluationForm(SwModel model)
        {
            // CreatePackage runs before OpenDocument so that the opened path holds the form just
            // generated from this model.
            OsSeminarEvaluationForm osSeminarEvaluationForm = new OsSeminarEvaluationForm(model);
            string filePath = GetDocumentPath("OS_SeminarEvaluationForm.docx");
            osSeminarEvaluationForm.CreatePackage(filePath);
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

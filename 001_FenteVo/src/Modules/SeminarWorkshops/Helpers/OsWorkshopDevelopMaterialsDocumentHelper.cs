/*
 * Supplies the develop-materials files for the OS workshop, with the slide deck chosen by the
 * model's ObjectiveId. DisplayPresentation tests five ObjectiveId values in turn and builds the
 * path of the matching deck in the OsWorkshop folder. DisplayEvaluationForm generates a form from
 * the model, writes it to its path and then opens it.
 */
using System;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Documents.OsWorkshop;
using Loya.Dameer;
using System.Windows;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class OsWorkshopDevelopMaterialsDocumentHelper : DocumentHelper, IDevelopMaterialsDocumentHelper
    {
        public void DisplayPresentation(SwModel model)
        {
            // filePath keeps this initial value when ObjectiveId matches none of 99 to 103, and
            // OpenPresentation is still called with it.
            string filePath = "";
            // Each branch maps one ObjectiveId to one workshop deck. For example, ObjectiveId 102
            // fails the 99, 103 and 101 tests and then selects
            // PHSOperationalStrategy_WorkshopPresentation.pptx. Adding a deck means adding a
            // branch here.
            if (model.Sw.ObjectiveId == 99 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsWorkshop",
                    "OperationalStrategy_WorkshopPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 103 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsWorkshop",
                    "CCSOperationalStrategy_WorkshopPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 101 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsWorkshop",
                    "ESMOperationalStrategy_WorkshopPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 102 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsWorkshop",
                    "PHSOperationalStrategy_WorkshopPresentation.pptx");
            }
            else if (model.Sw.ObjectiveId == 100 && model.Sw.ObjectiveId != null)
            {
                filePath = GetDocumentPath("SeminarWorkshops", "OsWorkshop",
                    "WQMOperationalStrategy_WorkshopPresentation.pptx");
            }
            // One open call serves all five branches, so only the path differs between objectives.
            OpenPresentation(filePath);
        }
        public void DisplayEvaluationForm(SwModel model)
        {
            // CreatePackage runs before OpenDocument so that the opened path holds the form just
            // generated from this model.
            OsWorkshopEvaluationForm osWorkshopEvaluationForm = new OsWorkshopEvaluationForm(model);
            string filePath = GetDocumentPath("OS_WorkshopEvaluationForm.docx");
            osWorkshopEvaluationForm.CreatePackage(filePath);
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

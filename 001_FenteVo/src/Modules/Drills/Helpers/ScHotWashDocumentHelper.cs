/*
 * Serves the Sc drills, where the main report method does nothing and the other two methods each
 * produce a document. Both cast the model to ScDrillModel, and each writes a new time-stamped
 * .docx, ScActionReport for the Sc report and LabAnalysisActionReport for the lab report, then
 * opens it in Word.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Sc;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ScHotWashDocumentHelper : DocumentHelper, IAfterActionReportDocumentHelper
    {
        public void DisplayActionReport(DrillModel model)
        {          
        }

        public void DisplayScActionReport(DrillModel model)
        {
            var helper = new ScActionReport();
            string filePath = GetDocumentPath("SC_ActionPlan.docx");
            helper.CreatePackage(filePath, (ScDrillModel)model);
            OpenDocument(filePath);
        }

        public void DisplayScLabActionReport(DrillModel model)
        {           
            var helper = new LabAnalysisActionReport();
            string filePath = GetDocumentPath("SC_LabActionPlan.docx");
            helper.CreatePackage(filePath, (ScDrillModel)model);
            OpenDocument(filePath);           
        }
    }
}

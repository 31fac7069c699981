/*
 * Builds the PHS after-action report. PhsActionReport writes the model, which must be a
 * PhsDrillModel, into a new time-stamped .docx path, and Word opens that file. The Sc and lab
 * report methods do nothing.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Phs;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public class PhsHotWashDocumentHelper : DocumentHelper, IAfterActionReportDocumentHelper
    {
        public void DisplayActionReport(DrillModel model)
        {
            var helper = new PhsActionReport();
            string filePath = GetDocumentPath("PHS_ActionPlan.docx");
            helper.CreatePackage(filePath, (PhsDrillModel)model);
            OpenDocument(filePath);
        }

        public void DisplayScActionReport(DrillModel model)
        {
        }

        public void DisplayScLabActionReport(DrillModel model)
        {
        }
    }
}

/*
 * Builds the CCS after-action report. CcsActionReport writes the model, which must be a
 * CcsDrillModel, into a new time-stamped .docx path, and Word opens that file. The Sc and lab
 * report methods do nothing.
 */
using FenteVo.Modules.Drills.Ccs;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public class CcsHotWashDocumentHelper : DocumentHelper, IAfterActionReportDocumentHelper
    {
        public void DisplayActionReport(DrillModel model)
        {
            var helper = new CcsActionReport();
            string filePath = GetDocumentPath("CCS_ActionPlan.docx");
            helper.CreatePackage(filePath, (CcsDrillModel)model);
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

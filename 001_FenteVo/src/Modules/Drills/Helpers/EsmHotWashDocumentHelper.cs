/*
 * Builds the ESM after-action report. EsmActionReport takes the model, which must be an
 * EsmDrillModel, when it is created and writes a new time-stamped .docx, which Word then opens.
 * The Sc and lab report methods do nothing.
 */
using FenteVo.Modules.Drills.Esm;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public class EsmHotWashDocumentHelper : DocumentHelper, IAfterActionReportDocumentHelper
    {
        public void DisplayActionReport(DrillModel model)
        {
            var helper = new EsmActionReport((EsmDrillModel)model);
            string filePath = GetDocumentPath("ESM_ActionPlan.docx");
            helper.CreatePackage(filePath);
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

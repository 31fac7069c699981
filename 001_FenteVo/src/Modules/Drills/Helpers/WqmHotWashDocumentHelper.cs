/*
 * Builds the WQM after-action report. WqmActionReport writes the model, which must be a
 * WqmDrillModel or the cast throws, into a new time-stamped .docx path, and Word opens that file.
 * The Sc and lab report methods do nothing, so those commands produce nothing for WQM drills.
 */
using System.Windows;
using DocumentFormat.OpenXml.Packaging;
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Esm;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Helpers
{
    public class WqmHotWashDocumentHelper : DocumentHelper, IAfterActionReportDocumentHelper
    {
        public void DisplayActionReport(DrillModel model)
        {
            var helper = new WqmActionReport();
            string filePath = GetDocumentPath("WQM_ActionPlan.docx");
            helper.CreatePackage(filePath, (WqmDrillModel)model);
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

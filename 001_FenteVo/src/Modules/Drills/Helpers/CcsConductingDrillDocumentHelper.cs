/*
 * Opens the fixed CCS drill activity checklist under Drills/Ccs for the Conduct the Drill step;
 * the model argument is never read.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public class CcsConductingDrillDocumentHelper : DocumentHelper, IConductingDrillDocumentHelper
    {
        public void DisplayDrillChecklist(DrillModel model)
        {
            string path = GetDocumentPath("Drills", "Ccs", "CCS_DrillActivityChecklist.docx");
            OpenDocument(path);
        }
    }
}

/*
 * Opens the fixed ESM drill activity checklist under Drills/Esm for the Conduct the Drill step;
 * the model argument is never read.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public class EsmConductingDrillDocumentHelper : DocumentHelper, IConductingDrillDocumentHelper
    {
        public void DisplayDrillChecklist(DrillModel model)
        {
            string path = GetDocumentPath("Drills", "Esm", "ESM_DrillActivityChecklist.docx");
            OpenDocument(path);
        }
    }
}

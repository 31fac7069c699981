/*
 * Opens the fixed PHS drill activity checklist under Drills/Phs for the Conduct the Drill step;
 * the model argument is never read.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public class PhsConductingDrillDocumentHelper : DocumentHelper, IConductingDrillDocumentHelper
    {
        public void DisplayDrillChecklist(DrillModel model)
        {
            string path = GetDocumentPath("Drills", "Phs", "PHS_DrillActivityChecklist.docx");
            OpenDocument(path);
        }
    }
}

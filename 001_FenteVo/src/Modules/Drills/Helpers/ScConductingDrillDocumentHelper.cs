/*
 * Opens the fixed SC drill activity checklist under Drills/Sc for the Conduct the Drill step; the
 * model argument is never read.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ScConductingDrillDocumentHelper : DocumentHelper, IConductingDrillDocumentHelper
    {
        public void DisplayDrillChecklist(DrillModel model)
        {
            string path = GetDocumentPath("Drills", "Sc", "SC_DrillActivityChecklist.docx");
            OpenDocument(path);
        }
    }
}

/*
 * Opens the fixed WQM drill activity checklist under Drills/Wqm for the Conduct the Drill step;
 * the model argument is never read.
 */
using FenteVo.Source.Utilities;
using FenteVo.Modules.Drills.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public class WqmConductingDrillDocumentHelper : DocumentHelper, IConductingDrillDocumentHelper
    {
        public void DisplayDrillChecklist(DrillModel model)
        {
            string path = GetDocumentPath("Drills", "Wqm", "WQM_DrillActivityChecklist.docx");
            OpenDocument(path);
        }
    }
}

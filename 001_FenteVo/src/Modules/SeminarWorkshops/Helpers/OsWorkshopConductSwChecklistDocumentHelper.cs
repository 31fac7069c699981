/*
 * Opens the OS workshop's checklist document from a fixed path built from module folder, workshop
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class OsWorkshopConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "OsWorkshop", "OS_WorkshopChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

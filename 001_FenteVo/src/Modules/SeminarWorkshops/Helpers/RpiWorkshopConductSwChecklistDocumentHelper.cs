/*
 * Opens the RPI workshop's checklist document from a fixed path built from module folder, workshop
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class RpiWorkshopConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "RpiWorkshop", "RPI_WorkshopChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

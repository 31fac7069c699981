/*
 * Opens the ICS workshop's checklist document from a fixed path made of module folder, workshop
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IcsWorkshopConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "IcsWorkshop", "ICS_WorkshopChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

/*
 * Opens the TLD workshop's checklist document from a fixed path built from module folder, workshop
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class TldWorkshopConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "TldWorkshop", "TLD_WorkshopChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

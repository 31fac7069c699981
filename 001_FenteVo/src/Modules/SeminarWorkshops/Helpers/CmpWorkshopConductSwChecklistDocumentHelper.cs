/*
 * Opens the CMP workshop's checklist document for the conduct step, from a fixed path built from
 * module folder, workshop subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class CmpWorkshopConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "CmpWorkshop", "CMP_WorkshopChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

/*
 * Opens the OS seminar's checklist document from a fixed path built from module folder, seminar
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class OsSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "OsSeminar", "OS_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

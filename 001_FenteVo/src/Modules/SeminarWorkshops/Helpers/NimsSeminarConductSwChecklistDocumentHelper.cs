/*
 * Opens the NIMS seminar's checklist document from a fixed path built from module folder, seminar
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class NimsSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "NimsSeminar", "NIMS_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

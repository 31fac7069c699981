/*
 * Opens the CM seminar's checklist document for the conduct step, from a fixed path built from the
 * module folder, the seminar subfolder and the file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class CmSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "CmSeminar", "CM_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

/*
 * Opens the ICS seminar's checklist document from a fixed path made of module folder, seminar
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IcsSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "IcsSeminar", "ICS_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

/*
 * Opens the RPI seminar's checklist document from a fixed path built from module folder, seminar
 * subfolder and file name.
 */
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class RpiSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "RpiSeminar", "RPI_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

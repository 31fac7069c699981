using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class PritavikOutreachSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        /// <summary>
        /// Opens one fixed checklist file for every Pritavik outreach seminar, independent of the
        /// model.
        /// </summary>
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "PritavikOutreachSeminar", "NORRELIXOutreach_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class PritavikOrientationSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        /// <summary>
        /// Opens one fixed checklist file for every Pritavik orientation seminar, independent of
        /// the model.
        /// </summary>
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "PritavikOrientationSeminar", "NORRELIXOrientation_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class PritavikTrainingProgramSeminarConductSwChecklistDocumentHelper : DocumentHelper, IConductSwChecklistDocumentHelper
    {
        /// <summary>
        /// Opens one fixed checklist file for every Pritavik training program seminar, independent
        /// of the model.
        /// </summary>
        public void DisplayChecklist()
        {
            var documentSave = GetDocumentPath("SeminarWorkshops", "PritavikTrainingProgramSeminar", "NORRELIXTrainingProgram_SeminarChecklist.docx");
            OpenDocument(documentSave);
        }
    }
}

/*
 * Opens the activity checklist document for the current table-top exercise type. Each recognised
 * ApplicationModel.ExerciseType maps to a subfolder and file name under "TableTops", which
 * DocumentHelper resolves and opens.
 */
using System.Windows.Input;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class ConductTtxHelper : BaseViewHelper<IConductTtx, TtxModel>
    {
        private DocumentHelper docHelper;

        public ConductTtxHelper(IConductTtx view, TtxModel model)
            : base(view, model)
        {
            // The document helper is created after the command, but both exist before any click
            // can reach HandleActivityChecklist.
            ActivityChecklistClicked = new BusyActionCommand(HandleActivityChecklist);
            docHelper = new DocumentHelper();
        }

        public void HandleActivityChecklist(object parameter)
        {
            // If the exercise type matches none of the checks below, this empty path is what gets
            // passed to OpenDocument.
            string DocumentPath = "";

            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
            {
                // For example, CcsTtx resolves ("TableTops", "Ccs", "CCS_ActivityChecklist.docx").
                // Each branch follows the same folder and file pattern.
                DocumentPath = docHelper.GetDocumentPath("TableTops", "Ccs", "CCS_ActivityChecklist.docx");
            }

            if (ApplicationModel.ExerciseType == ExerciseType.EsmTtx)
            {
                DocumentPath = docHelper.GetDocumentPath("TableTops", "Esm", "ESM_ActivityChecklist.docx");
            }

            if (ApplicationModel.ExerciseType == ExerciseType.WqmTtx)
            {
                DocumentPath = docHelper.GetDocumentPath("TableTops", "Wqm", "WQM_ActivityChecklist.docx");
            }

            if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
            {
                DocumentPath = docHelper.GetDocumentPath("TableTops", "Phs", "PHS_ActivityChecklist.docx");
            }

            if (ApplicationModel.ExerciseType == ExerciseType.CmpTtx)
            {
                DocumentPath = docHelper.GetDocumentPath("TableTops", "Cmp", "CM_ActivityChecklist.docx");
            }

            if (ApplicationModel.ExerciseType == ExerciseType.ScTtx)
            {
                DocumentPath = docHelper.GetDocumentPath("TableTops", "Sc", "SC_ActivityChecklist.docx");
            }
       
            // Called once, with whichever path the last matching check assigned.
            docHelper.OpenDocument(DocumentPath);
        }


        public ICommand ActivityChecklistClicked
        {
            get;
            set;
        }
    }
}

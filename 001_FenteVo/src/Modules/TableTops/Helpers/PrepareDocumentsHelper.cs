/*
 * Backs the document-preparation view of a table-top exercise. Three commands let the user open a
 * presentation, an evaluation form or a SitMan document for the current exercise type. Each
 * handler reads ApplicationModel.ExerciseType when it runs and takes one of six branches. The
 * presentation branch only resolves a path and opens it. The form and SitMan branches first build
 * the document from the model, cast to the matching TtxModel subclass, and then open the same
 * path. All path lookup and opening goes through the one DocumentHelper created in the
 * constructor.
 */
using System.Windows.Input;
using FenteVo.Modules.TableTops.Documents;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.TableTops.Documents.Shared;
using FenteVo.Modules.TableTops.Documents.Phs;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class PrepareDocumentsHelper : BaseViewHelper<IPrepareDocuments, TtxModel>
    {
        /// <summary>
        /// Created once per helper and shared by all three handlers.
        /// </summary>
        private DocumentHelper docHelper;

        public PrepareDocumentsHelper(IPrepareDocuments view, TtxModel model)
            : base(view, model)
        {
            // The view gets the exercise type once, here. The handlers below read
            // ApplicationModel.ExerciseType again on every call instead of reusing this value.
            view.SetDefaults(ApplicationModel.ExerciseType);
            // The handlers rely on docHelper, which is assigned at the end of this constructor.
            this.PptClicked = new BusyActionCommand(HandlePptClicked);
            this.EvalFormClicked = new BusyActionCommand(HandleEvalFormClicked);
            this.SitManClicked = new BusyActionCommand(HandleSitManClicked);
            this.docHelper = new DocumentHelper();
        }

        public void HandlePptClicked(object parameter)
        {
            // Stays empty when the exercise type matches none of the six branches, and is still
            // passed to OpenPresentation in that case.
            string pptPath = "";
            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
            {
                // Presentations use the three-argument GetDocumentPath overload and are only
                // opened. Nothing here builds them from the model.
                pptPath = docHelper.GetDocumentPath("TableTops", "Ccs", "CCS_Presentation.pptx");
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.EsmTtx)
            {
                pptPath = docHelper.GetDocumentPath("TableTops", "Esm", "ESM_Presentation.pptx");
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.WqmTtx)
            {
                pptPath = docHelper.GetDocumentPath("TableTops", "Wqm", "WQM_Presentation.pptx");
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
            {
                pptPath = docHelper.GetDocumentPath("TableTops", "Phs", "PHS_Presentation.pptx");
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.CmpTtx)
            {
                pptPath = docHelper.GetDocumentPath("TableTops", "Cmp", "CM_Presentation.pptx");
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.ScTtx)
            {
                pptPath = docHelper.GetDocumentPath("TableTops", "Sc", "SC_Presentation.pptx");
            }

            docHelper.OpenPresentation(pptPath);
        }

        public void HandleEvalFormClicked(object parameter)
        {
            // As with the presentation, an unmatched exercise type creates no form and passes this
            // empty path to OpenDocument.
            string path = "";

            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
            {
                // The cast needs Model's runtime type to be CcsTtxModel. If ExerciseType and the
                // model type disagree, it throws InvalidCastException before any path is resolved.
                // The same holds in every branch below.
                CcsTtxEvalForm form = new CcsTtxEvalForm((CcsTtxModel)Model);
                path = docHelper.GetDocumentPath("CCS_EvaluationForm.docx");
                // CreatePackage receives the path before OpenDocument gets the same path at the
                // end of the method, so the form is built from the current model before it is
                // opened.
                form.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.EsmTtx)
            {
                EsmTtxEvalForm form = new EsmTtxEvalForm((EsmTtxModel)Model);
                path = docHelper.GetDocumentPath("ESM_EvaluationForm.docx");
                form.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.WqmTtx)
            {
                WqmTtxEvalForm form = new WqmTtxEvalForm((WqmTtxModel)Model);
                path = docHelper.GetDocumentPath("WQM_EvaluationForm.docx");
                form.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
            {
                PhsTtxEvalForm form = new PhsTtxEvalForm((PhsTtxModel)Model);
                path = docHelper.GetDocumentPath("PHS_EvaluationForm.docx");
                form.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.CmpTtx)
            {
                CmpTtxEvalForm form = new CmpTtxEvalForm((CmpTtxModel)Model);
                path = docHelper.GetDocumentPath("CM_EvaluationForm.docx");
                form.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.ScTtx)
            {
                ScTtxEvalForm form = new ScTtxEvalForm((ScTtxModel)Model);
                path = docHelper.GetDocumentPath("SC_EvaluationForm.docx");
                form.CreatePackage(path);
            }

            // This is the single exit shared by all branches. It opens whatever path the chosen
            // branch produced.
            docHelper.OpenDocument(path);
        }

        public void HandleSitManClicked(object parameter)
        {
            // SitMan documents follow the evaluation-form pattern: build from the typed model at
            // the resolved path, then open that path after the branch.
            string path = "";

            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
            {
                CcsSitMan sitMan = new CcsSitMan((CcsTtxModel)Model);
                path = docHelper.GetDocumentPath("CCS_SitMan.docx");
                sitMan.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.EsmTtx)
            {
                EsmSitMan sitMan = new EsmSitMan((EsmTtxModel)Model);
                path = docHelper.GetDocumentPath("ESM_SitMan.docx");
                sitMan.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.WqmTtx)
            {
                WqmSitMan sitMan = new WqmSitMan((WqmTtxModel)Model);
                path = docHelper.GetDocumentPath("WQM_SitMan.docx");
                sitMan.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
            {
                PhsSitMan sitMan = new PhsSitMan((PhsTtxModel)Model);
                path = docHelper.GetDocumentPath("PHS_SitMan.docx");
                sitMan.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.CmpTtx)
            {
                CmpSitMan sitMan = new CmpSitMan((CmpTtxModel)Model);
                path = docHelper.GetDocumentPath("CM_SitMan.docx");
                sitMan.CreatePackage(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.ScTtx)
            {
                ScSitMan sitMan = new ScSitMan((ScTtxModel)Model);
                path = docHelper.GetDocumentPath("SC_SitMan.docx");
                sitMan.CreatePackage(path);
            }

            docHelper.OpenDocument(path);
        }



        public ICommand PptClicked { get; set; }
        public ICommand SitManClicked { get; set; }
        public ICommand EvalFormClicked { get; set; }

        /// <summary>
        /// Only the base cleanup runs. docHelper is left untouched.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}

/*
 * Backs the scenario-review view with two commands. One builds and opens the scenario document for
 * the current exercise type. The other builds and opens the ScLab scenario, always treating the
 * model as an ScTtxModel. Both create the document object from the model cast to its
 * exercise-specific subclass, call CreatePackage with a path from the shared DocumentHelper, and
 * then open that path.
 */
using System.Windows.Input;
using FenteVo.Modules.TableTops.Documents.Shared;
using FenteVo.Modules.TableTops.Documents.Phs;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using System.Windows;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class ReviewScenarioHelper : BaseViewHelper<IReviewScenario, TtxModel>
    {
        /// <summary>
        /// Shared by both handlers for path lookup and opening.
        /// </summary>
        private DocumentHelper docHelper;
        public ReviewScenarioHelper(IReviewScenario view, TtxModel model)
            : base(view, model)
        {
            // Both are BusyActionCommand instances, like the document commands in
            // PrepareDocumentsHelper.
            this.ScenarioClicked = new BusyActionCommand(HandleScenarioClicked);
            this.ScLabScenarioClicked = new BusyActionCommand(HandleScLabScenarioClicked);
            this.docHelper = new DocumentHelper();
        }

        private void HandleScenarioClicked(object parameter)
        {
            // Unlike PrepareDocumentsHelper, each branch opens its own document. An exercise type
            // that matches none of the six branches therefore does nothing at all.
            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
            {
                // Each cast needs Model's runtime type to match ExerciseType. Otherwise
                // InvalidCastException is thrown before a path is resolved.
                CcsScenario scenario = new CcsScenario((CcsTtxModel)Model);
                string path = docHelper.GetDocumentPath("CcsScenario.docx");
                scenario.CreatePackage(path);
                docHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.EsmTtx)
            {
                EsmScenario scenario = new EsmScenario((EsmTtxModel)Model);
                string path = docHelper.GetDocumentPath("EsmScenario.docx");
                scenario.CreatePackage(path);
                docHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.CmpTtx)
            {
                CmpScenario scenario = new CmpScenario((CmpTtxModel)Model);
                string path = docHelper.GetDocumentPath("CmpScenario.docx");
                scenario.CreatePackage(path);
                docHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.WqmTtx)
            {
                WqmScenario scenario = new WqmScenario((WqmTtxModel)Model);
                string path = docHelper.GetDocumentPath("WqmScenario.docx");
                scenario.CreatePackage(path);
                docHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
            {
                PhsScenario scenario = new PhsScenario((PhsTtxModel)Model);
                string path = docHelper.GetDocumentPath("PhsScenario.docx");
                scenario.CreatePackage(path);
                docHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.ScTtx)
            {
                ScScenario scenario = new ScScenario((ScTtxModel)Model);
                string path = docHelper.GetDocumentPath("ScScenario.docx");
                scenario.CreatePackage(path);
                docHelper.OpenDocument(path);
            }
        }

        private void HandleScLabScenarioClicked(object parameter)
        {
            // No exercise type is checked here. The cast assumes the model is an ScTtxModel, and
            // any other TtxModel subtype throws InvalidCastException.
            ScLabScenario scenario = new ScLabScenario((ScTtxModel)Model);
            string path = docHelper.GetDocumentPath("ScLabScenario.docx");
            // CreatePackage runs before OpenDocument receives the same path.
            scenario.CreatePackage(path);
            docHelper.OpenDocument(path);
        }

        /// <summary>
        /// The helper has nothing of its own to release, so only the base cleanup runs.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        public ICommand ScenarioClicked { get; set; }

        public ICommand ScLabScenarioClicked { get; set; }
    }
}

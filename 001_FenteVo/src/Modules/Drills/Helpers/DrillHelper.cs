/*
 * Shared base for the drill wizards. Each subclass passes its exercise type, and
 * ReviewScenarioDocument uses that type to choose which scenario document to build and open. The
 * document is written as a package at a path from DocumentHelper and then opened, so the file must
 * exist before OpenDocument runs.
 */
using FenteVo.Modules.Drills.Documents.Shared;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// Abstract class that represents the base behavior and structures that all drills will share.
    /// </summary>
    public abstract class DrillHelper<TView, TExerciseModel, TExerciseModelService, TExerciseModelValidator>
        : BaseExerciseHelper<TView, TExerciseModel, TExerciseModelService, TExerciseModelValidator>

        where TView : IExercise
        where TExerciseModel : DrillModel
        where TExerciseModelService : IExerciseModelService<TExerciseModel>
        where TExerciseModelValidator : ExerciseModelValidator<TExerciseModel>
    {
        /// <summary>
        /// Set only by the constructors; it decides the branch taken in ReviewScenarioDocument.
        /// </summary>
        private ExerciseType type;
        /// <summary>
        /// Overwritten with the current Model on each ReviewScenarioDocument call, and read only
        /// there.
        /// </summary>
        private DrillModel model;

        public DrillHelper(TView view, ExerciseType type)
            : base(view)
        {
            this.type = type;
        }

        public DrillHelper(TView view, int drillId, ExerciseType type, int step)
            : base(view, drillId, step)
        {
            this.type = type;
        }

        /// <summary>
        /// Reviews the appropriate drill scenario document based on the exercise type.
        /// </summary>
        protected override void ReviewScenarioDocument()
        {
            // Model is cast to the concrete model for the type. A helper whose type and model
            // disagree, such as CcsDrill holding a WqmDrillModel, throws InvalidCastException.
            DocumentHelper helper = new DocumentHelper();
            this.model = (DrillModel)Model;
            
            switch (type)
            {
                case ExerciseType.WqmDrill:

                    WqmReviewDocument wqmView = new WqmReviewDocument((WqmDrillModel)this.model);
                    // Every branch follows the same order: resolve the path, write the package
                    // there, then open that file.
                    string wqmPath = helper.GetDocumentPath("WqmDrillScenario.docx");
                    wqmView.CreatePackage(wqmPath);
                    helper.OpenDocument(wqmPath);
                    break;
                case ExerciseType.CcsDrill:

                    CcsReviewDocument ccsView = new CcsReviewDocument((CcsDrillModel)this.model);
                    string ccsPath = helper.GetDocumentPath("CcsDrillScenario.docx");
                    ccsView.CreatePackage(ccsPath);
                    helper.OpenDocument(ccsPath);
                    break;
                case ExerciseType.EsmDrill:

                    EsmReviewDocument esmView = new EsmReviewDocument((EsmDrillModel)model);
                    string esmPath = helper.GetDocumentPath("EsmDrillScenario.docx");
                    esmView.CreatePackage(esmPath);
                    helper.OpenDocument(esmPath);
                    break;
                case ExerciseType.PhsDrill:

                    PhsReviewDocument phsView = new PhsReviewDocument((PhsDrillModel)this.model);
                    string phsPath = helper.GetDocumentPath("PhsDrillScenario.docx");
                    phsView.CreatePackage(phsPath);
                    helper.OpenDocument(phsPath);
                    break;
                case ExerciseType.ScDrill:

                    ScReviewDocument scView = new ScReviewDocument((ScDrillModel)this.model);
                    string scPath = helper.GetDocumentPath("ScDrillScenario.docx");
                    scView.CreatePackage(scPath);
                    helper.OpenDocument(scPath);
                    break;
                // Any other exercise type produces no document and no error.
                default:
                    break;
            }
        }
    }
}

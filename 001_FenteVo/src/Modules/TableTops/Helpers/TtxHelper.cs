namespace FenteVo.Modules.TableTops.Helpers
{
    using FenteVo.Modules.Shared.Helpers;
    using FenteVo.Modules.Shared.Services;
    using FenteVo.Modules.Shared.Validators;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.TableTops.Documents.Shared;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Source.Constants;
    using FenteVo.Source.Models;
    using FenteVo.Source.Utilities;

    /// <summary>
    /// Base helper for all TableTop exercises.
    /// </summary>
    /// <typeparam name="TView">The exercise view type.</typeparam>
    /// <typeparam name="TExerciseModel">The exercise model type.</typeparam>
    /// <typeparam name="TExerciseModelService">The exercise model service type.</typeparam>
    /// <typeparam name="TExerciseModelValidator">The exercise model validator type.</typeparam>
    public abstract class TtxHelper<TView, TExerciseModel, TExerciseModelService, TExerciseModelValidator> : BaseExerciseHelper<TView, TExerciseModel, TExerciseModelService, TExerciseModelValidator>
        where TView : IExercise
        where TExerciseModel : TtxModel
        where TExerciseModelService : IExerciseModelService<TExerciseModel>
        where TExerciseModelValidator : ExerciseModelValidator<TExerciseModel>
    {
        private ExerciseType type;
        private TtxModel model;

        /// <summary>
        /// Initializes a new instance of the TtxHelper class.
        /// </summary>
        /// <param name="view">The view instance that this helper supports.</param>
        /// <param name="type">The type of the exercise.</param>
        public TtxHelper(TView view, ExerciseType type)
            : base(view)
        {
            this.type = type;
        }

        /// <summary>
        /// Initializes a new instance of the TtxHelper class.
        /// </summary>
        /// <param name="view">The view instance that this helper supports.</param>
        /// <param name="ttxId">Id of the Ttx which will be reloaded at a certain step.</param>
        /// <param name="type">The type of the exercise.</param>
        /// <param name="step">Step of process to reload.</param>
        public TtxHelper(TView view, int ttxId, ExerciseType type, int step)
            : base(view, ttxId, step)
        {
            this.type = type;
            // The model is cached only when reloading. ReviewScenarioDocument reads it again
            // before use.
            this.model = Model;
        }

        /// <summary>
        /// Create and open the scenario document for the current exercise type.
        /// </summary>
        protected override void ReviewScenarioDocument()
        {
            DocumentHelper documentHelper = new DocumentHelper();
            // The model is read again here because the first constructor never sets this field.
            this.model = Model;

            // The branch is chosen by ApplicationModel.ExerciseType. Each cast throws
            // InvalidCastException if the model is not of that type. A type with no branch
            // produces no document.
            if (ApplicationModel.ExerciseType == ExerciseType.CcsTtx)
            {
                CcsScenario document = new CcsScenario((CcsTtxModel)this.model);
                // Each exercise type has its own file name, so different types never write to the
                // same document.
                string path = documentHelper.GetDocumentPath("CcsScenario.docx");
                // The package is written completely before the file is opened, so Word opens the
                // generated document and not a partial one.
                document.CreatePackage(path);
                documentHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.EsmTtx)
            {
                EsmScenario document = new EsmScenario((EsmTtxModel)this.model);
                string path = documentHelper.GetDocumentPath("EsmScenario.docx");
                document.CreatePackage(path);
                documentHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.CmpTtx)
            {
                CmpReviewDocument document = new CmpReviewDocument((CmpTtxModel)this.model);
                string path = documentHelper.GetDocumentPath("CmpScenario.docx");
                document.CreatePackage(path);
                documentHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.WqmTtx)
            {
                WqmScenario document = new WqmScenario((WqmTtxModel)this.model);
                string path = documentHelper.GetDocumentPath("WqmScenario.docx");
                document.CreatePackage(path);
                documentHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.PhsTtx)
            {
                PhsScenario document = new PhsScenario((PhsTtxModel)this.model);
                string path = documentHelper.GetDocumentPath("PhsScenario.docx");
                document.CreatePackage(path);
                documentHelper.OpenDocument(path);
            }
            else if (ApplicationModel.ExerciseType == ExerciseType.ScTtx)
            {
                ScReviewDocument document = new ScReviewDocument((ScTtxModel)this.model);
                string path = documentHelper.GetDocumentPath("ScScenario.docx");
                document.CreatePackage(path);
                documentHelper.OpenDocument(path);
            }
        }
    }
}

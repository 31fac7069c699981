namespace FenteVo.Modules.TableTops.Helpers
{
    using FenteVo.Modules.Shared.Helpers;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;
    using FenteVo.Modules.TableTops.Views;
    using FenteVo.Modules.TableTops.Validators;
    using FenteVo.Source.Constants;
    using FenteVo.Source.Events;
    using FenteVo.Source.Utilities;

    /// <summary>
    /// View Helper for the CcsTtx interface.
    /// </summary>
    public class CcsTtxHelper : TtxHelper<ICcsTtx, CcsTtxModel, CcsTtxService, CcsTtxModelValidator>
    {
        /// <summary>
        /// Initializes a new instance of the CcsTtxHelper class.
        /// </summary>
        /// <param name="view">The view instance that this helper supports.</param>
        public CcsTtxHelper(CcsTtx view)
            : base(view, ExerciseType.CcsTtx)
        {
        }

        /// <summary>
        /// Initializes a new instance of the CcsTtxHelper class.
        /// </summary>
        /// <param name="view">The view instance that this helper supports.</param>
        /// <param name="ttxId">Id of the Ttx which will be reloaded at a certain step.</param>
        /// <param name="step">Step of process to reload.</param>
        public CcsTtxHelper(CcsTtx view, int ttxId, int step)
            : base(view, ttxId, ExerciseType.CcsTtx, step)
        {
        }

        #region Protected Members

        /// <summary>
        /// Create and return a Workflow for use in all step-by-step controllers.
        /// </summary>
        /// <returns>A Workflow instance.</returns>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            // Step ids run from 10 to 1000 with gaps, leaving room for sub-steps between the
            // numbered steps.
            Workflow<ExerciseStep> workflow = new Workflow<ExerciseStep>();

            // Objectives come first. Later steps such as scenario and participants receive the
            // Service as well as the Model.
            workflow.AddStep(new ExerciseStep(10, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            workflow.AddStep(new ExerciseStep(20, "2. Identify Utility Response Procedures", new IdentifyResponseProcedures(Model)));
            workflow.AddStep(new ExerciseStep(30, "3. Develop TTX Scenario", new CcsScenarioIntro(Model)));
            // Ids 31 and 32 fall between 30 and 50, and their unnumbered titles continue step 3.
            workflow.AddStep(new ExerciseStep(31, "Identify Scenario", new CcsIdentifyScenarios(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(32, "CCS Alert Information", new CcsAlertInformation(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(50, "4. Identify Participants", new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(60, "5. Set TTX Date and Time", new SetDateTime(Model)));
            workflow.AddStep(new ExerciseStep(70, "6. Prepare TTX Documents", new PrepareDocuments(Model)));
            workflow.AddStep(new ExerciseStep(80, "7. Conduct the TTX", new ConductTtx(Model)));
            workflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot Wash", new HotWash(Model)));
            workflow.AddStep(new ExerciseStep(100, "9. Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(Model)));
            // Confirmation has id 1000, so it stays after every other step. It receives only a
            // label, not the Model.
            workflow.AddStep(new ExerciseStep(1000, "10. Confirmation", new Confirmation("CCS Exercise"), false, false, false));

            return workflow;
        }

        #endregion // Protected Members

        #region Protected Properties

        /// <summary>
        /// Gets a string message to display in a message box when exercise has been successfuly saved in the databse.
        /// </summary>
        protected override string SaveMessage
        {
            // This is shown after a successful database save.
            get { return "Your CCS TableTop Exercise was successfully saved in the database."; }
        }

        /// <summary>
        /// Gets a string message to display in a message box when the user presses the Home button.
        /// </summary>
        protected override string HomeMessage
        {
            // The wording hedges because this property cannot tell whether unsaved changes exist.
            get { return "Your CCS TableTop Exercise may have not been saved. Do you want to save it before proceeding?"; }
        }

        #endregion // Protected Properties
        #region ICcsTtxHelper interface

        /// <summary>
        /// Method to let helper know that it is need to reload the exercise.
        /// For example when we want to edit Equipment after saving the Exercise.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            // Reloading swaps the main content for a new CcsTtx built from the saved id and step,
            // instead of reusing this helper.
            Event @event = new Event("ReplaceMainContent");
            @event.Attributes["Content"] = new CcsTtx(exerciseId, step);
            EventDispatcher.DispatchEvent(@event);
        }

        #endregion
    }
}

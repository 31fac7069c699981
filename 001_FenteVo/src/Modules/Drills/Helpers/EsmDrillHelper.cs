/*
 * Defines the ESM drill as a step workflow. Each step pairs a number and a title with a view built
 * on the shared model and service. The base DrillHelper handles loading, saving and navigation.
 * The subclass supplies the step list, the save and leave prompts, and a reload that swaps in a
 * new EsmDrill view.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;


namespace FenteVo.Modules.Drills.Helpers
{
    public class EsmDrillHelper : DrillHelper<IEsmDrill, EsmDrillModel, EsmDrillService, EsmDrillModelValidator>
    {
        #region Constructors
        /// <summary>
        /// The first constructor starts a new drill. The second reopens a saved drill by id at the
        /// given step.
        /// </summary>
        public EsmDrillHelper(IEsmDrill view)
            : base(view, ExerciseType.EsmDrill)
        { }

        public EsmDrillHelper(IEsmDrill view, int drillId, int step)
            : base(view, drillId, ExerciseType.EsmDrill, step)
        { }
        #endregion

        #region Methods
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            // Steps are added in the order shown. Their numbers are not consecutive (1, 2, 3, 31,
            // 32, 40 … 1000), so a step passed to the reload constructor must match one of these
            // values.
            Workflow<ExerciseStep> workflow = new Workflow<ExerciseStep>();

            //Add the steps

            workflow.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            workflow.AddStep(new ExerciseStep(2, "2. Identify Utility Response Procedures", new IdentifyResponseProcedures(Model)));
            workflow.AddStep(new ExerciseStep(3, "3. Develop Drill Scenario", new EsmScenarioIntro(Model)));
            workflow.AddStep(new ExerciseStep(31, "ESM Alert Information", new EsmAlertInformation(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(32, "ESM Drill Information", new EsmDrillInformation(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(40, "4. Identify Participants", new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(60, "5. Set Drill Date and Time", new SetDateTime(Model)));
            workflow.AddStep(new ExerciseStep(65, "6. Prepare the Drill Documents", new PrepareDocuments(new EsmPrepareDocumentsDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(66, "7. Conduct the Drill", new ConductingDrill(new EsmConductingDrillDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(67, "8. Conduct the Hot Wash", new HotWash(Model)));
            workflow.AddStep(new ExerciseStep(95, "9. Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(new EsmHotWashDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(1000, "Confirmation", new Confirmation("ESM Drill"), false, false, false));

            return workflow;
        }

        protected override string SaveMessage { get { return "Your ESM Drill was successfully saved in the database."; } }

        protected override string HomeMessage { get { return "Your ESM Drill may have not been saved. Do you want to save it before proceeding?"; } }

        /// <summary>
        /// A fresh EsmDrill view for the same exercise and step is built and sent as the
        /// "ReplaceMainContent" event, so whatever listens for that event replaces the current
        /// screen.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            Event homeEvent =
              new Event("ReplaceMainContent");
            homeEvent.Attributes["Content"] =
              new EsmDrill(exerciseId, step);
            EventDispatcher.DispatchEvent(homeEvent);
        }
        #endregion
    }
}

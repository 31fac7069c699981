/*
 * Builds the WQM drill's step-by-step wizard and gives the generic DrillHelper base its
 * WQM-specific texts and reload behaviour. CreateWorkflow registers each step page with the shared
 * Model and, where a page needs lookups, the Service. ReloadExercise does not swap the view
 * itself; it hands a fresh view to whatever handles the ReplaceMainContent event.
 */
using System.Windows;

using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public class WqmDrillHelper : DrillHelper<IWqmDrill, WqmDrillModel, WqmDrillService, WqmDrillModelValidator>
    {
        #region Constructor(s)

        /// <summary>
        /// Both constructors tag the helper with ExerciseType.WqmDrill; this one passes no drill id
        /// or step to the base.
        /// </summary>
        public WqmDrillHelper(WqmDrill view)
            : base(view, ExerciseType.WqmDrill)
        {
        }

        /// <summary>
        /// Passes an existing drill id and a step number through to the base along with the
        /// exercise type.
        /// </summary>
        public WqmDrillHelper(WqmDrill view, int drillId, int step)
            : base(view, drillId, ExerciseType.WqmDrill, step)
        {
        }

        #endregion

        #region Implemented Methods

        /// <summary>
        /// Each ExerciseStep pairs a numeric id with its displayed title and page. The id cannot be
        /// read off the title: id 60 is titled "5." and id 95 is titled "9.".
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            // A new workflow and new document helper objects are built on every call, and each
            // page constructor is handed Model.
            var workflow = new Workflow<ExerciseStep>();

            // The main steps
            workflow.AddStep(new ExerciseStep(1, "1. Identify Objectives",
                new IdentifyObjectives(Model, Service), true));
            workflow.AddStep(new ExerciseStep(2, "2. Identify Utility Response Procedures",
                new IdentifyResponseProcedures(Model)));

            // Scenario Development Substeps
            // Step 3
            workflow.AddStep(new ExerciseStep(3, "3. Develop Drill Scenario",
                new WqmScenarioIntro(Model)));
            // The scenario sub-pages 31 to 33 pass 2 as an extra argument, unlike the step 3 page
            // added before them.
            workflow.AddStep(new ExerciseStep(31, "WQM Alert Information",
                new WqmAlertInformation(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(32, "WQM Contaminant Information",
                new WqmContaminantInformation(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(33, "WQM Drill Information",
                new WqmDrillInformation(Model, Service), 2));

            // Step 4
            workflow.AddStep(new ExerciseStep(40, "4. Identify Participants",
                new IdentifyParticipants(Model, Service)));

            // Step 6
            workflow.AddStep(new ExerciseStep(60, "5. Set Drill Date and Time",
                new SetDateTime(Model)));

            // Step 6.5
            workflow.AddStep(new ExerciseStep(65, "6. Prepare the Drill Documents",
                new PrepareDocuments(new WqmPrepareDocumentsDocumentHelper(), Model)));

            // Step 7
            workflow.AddStep(new ExerciseStep(66, "7. Conduct the Drill",
                new ConductingDrill(new WqmConductingDrillDocumentHelper(), Model)));

            // Step 8
            workflow.AddStep(new ExerciseStep(67, "8. Conduct the Hot Wash",
                new HotWash(Model)));

            // Step 9
            workflow.AddStep(new ExerciseStep(95, "9. Prepare the After Action Report and Conduct the After Action Conference",
                new AfterActionReport(new WqmHotWashDocumentHelper(), Model)));

            // Step 10
            workflow.AddStep(new ExerciseStep(1000, "1000. Confirmation", new Confirmation("WQM Drill Exercise"),
                false, false, false));

            return workflow;
        }

        #endregion

        /// <summary>
        /// Only the wording of these two overrides is WQM-specific; the base class reads them.
        /// </summary>
        protected override string SaveMessage
        {
            get { return "Your WQM Drill was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your WQM Drill may have not been saved. Do you want to save it before proceeding?"; }
        }

        #region Overridable Methods

        /// <summary>
        /// Builds a new WqmDrill view for the given exercise id and step and dispatches it as the
        /// Content of a ReplaceMainContent event. This helper keeps no reference to that view.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            var exerciseEvent = new Event("ReplaceMainContent");

            exerciseEvent.Attributes["Content"] = new WqmDrill(exerciseId, step);
            EventDispatcher.DispatchEvent(exerciseEvent);
        }

        #endregion
    }
}

/*
 * Sets up the CCS drill exercise on top of the shared drill helper. It fixes the exercise type to
 * CcsDrill, builds the wizard steps, supplies the save and leave-page message text, and reloads an
 * exercise by swapping in a new CcsDrill view. Every step view is built around the same Model, and
 * some also get the Service, so all steps read and write one shared CCS drill model.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.Drills.Documents;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;
using FenteVo.Source.UI;
using FenteVo.Source.Models;
using System;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// Handles the behavior for the creation of CCS Drill exercises.
    /// </summary>
    public class CcsDrillHelper : DrillHelper<ICcsDrill, CcsDrillModel, CcsDrillService, CcsDrillModelValidator>
    {
        /// <summary>
        /// Used for a new drill. The exercise type given here is what
        /// DrillHelper.ReviewScenarioDocument switches on, so it must stay CcsDrill.
        /// </summary>
        public CcsDrillHelper(CcsDrill view)
            : base(view, ExerciseType.CcsDrill)
        {
        }

        /// <summary>
        /// Takes a saved drill's id and a step number and forwards both, with the CcsDrill type, to
        /// the base helper.
        /// </summary>
        public CcsDrillHelper(CcsDrill view, int drillId, int step)
            : base(view, drillId, ExerciseType.CcsDrill, step)
        {
        }

        /// <summary>
        /// Creates the steps for the workflow of a CCS Drill exercise.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            // The first ExerciseStep argument is a step number, not a position. Numbers jump (3,
            // 31, 32, 40 … 1000) and differ from the label digits; for example, number 40 carries
            // the label "4.".
            Workflow<ExerciseStep> workflow = new Workflow<ExerciseStep>();

            workflow.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            workflow.AddStep(new ExerciseStep(2, "2. Identify Utility Response Procedures", new IdentifyResponseProcedures(Model)));
            workflow.AddStep(new ExerciseStep(3, "3. Develop Drill Scenario", new CcsScenarioIntro(Model)));

            workflow.AddStep(new ExerciseStep(31, "CCS Alert Information", new CcsAlertInformation(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(32, "CCS Drill Information", new CcsDrillInformation(Model, Service), 2));

            workflow.AddStep(new ExerciseStep(40, "4. Identify Participants", new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(60, "5. Set Drill Date and Time", new SetDateTime(Model)));
            // The document helpers injected here decide which CCS files the Prepare, Conduct and
            // After Action steps open.
            workflow.AddStep(new ExerciseStep(65, "6. Prepare the Drill Documents", new PrepareDocuments(new CcsPrepareDocumentsDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(66, "7. Conduct the Drill", new ConductingDrill(new CcsConductingDrillDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(67, "8. Conduct the Hot Wash", new HotWash(Model)));
            workflow.AddStep(new ExerciseStep(95, "9. Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(new CcsHotWashDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(1000, "Confirmation", new Confirmation("CCS Drill"), false, false , false));
            return workflow;
        }

        protected override string SaveMessage
        {
            get { return "Your CCS Drill was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your CCS Drill may have not been saved. Do you want to save it before proceeding?"; }
        }

        /// <summary>
        /// Dispatches ReplaceMainContent with a fresh CcsDrill view built from exerciseId and step,
        /// instead of updating the current view in place.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            Event e = new Event("ReplaceMainContent");
            e.Attributes["Content"] = new CcsDrill(exerciseId, step);
            EventDispatcher.DispatchEvent(e);
        }
    }
}

/*
 * Configures the PHS drill wizard: the ordered steps and their views, the save and leave messages,
 * and how to reopen a drill. The workflow built here lists numbered steps, each with the view it
 * shows. The Model and Service passed to those views come from the base DrillHelper, so every step
 * works on the same drill data.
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
using FenteVo.Source.Models;
using System.Windows;

namespace FenteVo.Modules.Drills.Helpers
{
    public class PhsDrillHelper : 
        DrillHelper<IPhsDrill, PhsDrillModel, PhsDrillService, PhsDrillModelValidator> 
    {
        /// <summary>
        /// Used for a new drill; no drill Id or step is given.
        /// </summary>
        public PhsDrillHelper(PhsDrill view)
            : base(view, ExerciseType.PhsDrill)
        {

        }

        /// <summary>
        /// Opens the drill with the given Id at the given step number.
        /// </summary>
        public PhsDrillHelper(PhsDrill view, int drillId, int step)
            : base(view, drillId, ExerciseType.PhsDrill, step)
        {
        }

      

        /// <summary>
        /// Steps are added in display order. Their numbers are identifiers rather than positions,
        /// so the parts of step 3 use 31 to 36 and the later steps use 40 to 95 and 1000.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            Workflow < ExerciseStep > workflow = new Workflow<ExerciseStep>();

            // Step 1. Identify Objectives
            workflow.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            
            // Step 2. IdentifyProcedures
            workflow.AddStep(new ExerciseStep(2, "2. Identify Utility Response Procedures ", new IdentifyResponseProcedures(Model)));
            
            // Step 3. DevelopDrillScenario
            workflow.AddStep(new ExerciseStep(3, "3. Develop Drill Scenario", new PhsScenarioIntro ()));
            // The data stream, toxidrome, contaminant, alert, injection and drill information
            // views all get the same Model and Service instances, so a selection made in one step
            // is visible to the next.
            workflow.AddStep(new ExerciseStep(31, "Identify Data Stream", new PhsDataStreams(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(32, "Identify Toxidrome", new PhsToxidrome (Model, Service),2));
            workflow.AddStep(new ExerciseStep(33, "Contaminant Information", new PhsContaminantInfo(Model, Service), 2));
            workflow.AddStep(new ExerciseStep(34, "Alert Information", new PhsAlertInformation (Model, Service),2));
            workflow.AddStep(new ExerciseStep(35, "Identify Contaminant Injection", new PhsContaminantInjection (Model, Service),2));
            workflow.AddStep(new ExerciseStep(36, "Drill Information", new PhsDrillInformation (Model, Service),2));
       

            // Step 4. Identify Participants
            workflow.AddStep(new ExerciseStep(40, "4. Identify Participants", new IdentifyParticipants(Model, Service)));

            // Step 5. SetDateTime
            workflow.AddStep(new ExerciseStep(60, "5. Set Drill Date and Time", new SetDateTime(Model)));

            // Step 6. IdentifyDocuments
            workflow.AddStep(new ExerciseStep(70, "6. Prepare the Drill Documents", new PrepareDocuments(new PhsPrepareDocumentsDocumentHelper(), Model)));

            // Step 7. ConductDrill 
            workflow.AddStep(new ExerciseStep(80, "7. Conduct the Drill", new ConductingDrill (new PhsConductingDrillDocumentHelper (), Model)));

            // Step 8. HotWash
            workflow.AddStep(new ExerciseStep(90, "8. Conduct the Hot Wash", new HotWash(Model)));

            // Step 9. HandleDrillReport
            workflow.AddStep(new ExerciseStep(95, "9. Prepare the After Action Report and Conduct the After Action Conference", new AfterActionReport(new PhsHotWashDocumentHelper(), Model)));

            // Step 1000. Confirmation
            workflow.AddStep(new ExerciseStep(1000, "Confirmation", new Confirmation("PHS Drill"), false, false, false));

            return workflow;
        }

        /// <summary>
        /// Shown after a successful save.
        /// </summary>
        protected override string SaveMessage
        {
            get { return "Your PHS Drill was successfully saved in the database."; }
        }

        /// <summary>
        /// Shown when leaving for home; it asks whether to save first.
        /// </summary>
        protected override string HomeMessage
        {
            get { return "Your PHS Drill may have not been saved. Do you want to save it before proceeding?"; }
        }

        /// <summary>
        /// Builds a new PhsDrill view for the given Id and step and hands it to the
        /// ReplaceMainContent listener to swap in; this helper is not reused for it.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step)
        {
            // Request the DrillModule to replace the active exercise with the exercise with the given id.
            Event e = new Event("ReplaceMainContent");
            e.Attributes["Content"] = new PhsDrill(exerciseId, step);
            EventDispatcher.DispatchEvent(e);
        }

     

    }
}

/*
 * Runs the CMP Workshop wizard as a seven-step workflow on top of SwHelper. Steps 1 to 3 are built
 * on the Model and Service that the base holds. Steps 4 to 6 each pair a CMP-specific document
 * helper with the Model, and step 7 only shows a confirmation. A reload does not touch the current
 * view; it dispatches a ReplaceMainContent event that carries a new CmpWorkshop view for the given
 * exercise and step.
 */
namespace FenteVo.Modules.SeminarWorkshops.Helpers {
    using FenteVo.Modules.Shared.Helpers;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.SeminarWorkshops.Models;
    using FenteVo.Modules.SeminarWorkshops.Services;
    using FenteVo.Modules.SeminarWorkshops.Validators;
    using FenteVo.Modules.SeminarWorkshops.Views;
    using FenteVo.Source.Events;
    using FenteVo.Source.Utilities;

    /// <summary>
    /// Drives the CMP Workshop through the shared seminar/workshop base. Only the step list, the
    /// two messages and the reload target differ from the sibling helpers.
    /// </summary>
    public class CmpWorkshopHelper : SwHelper<ICmpWorkshop, SwModel, SwService, SwModelValidator> {
        /// <summary>
        /// Used when no saved workshop id or step is given.
        /// </summary>
        public CmpWorkshopHelper(ICmpWorkshop view) : base(view) { }

        /// <summary>
        /// Opens a saved workshop; swId and step pass unchanged to the base.
        /// </summary>
        public CmpWorkshopHelper(ICmpWorkshop view, int swId, int step) : base(view, swId, step) { }

        /// <summary>
        /// Steps 4 to 6 take the CMP Workshop document helpers; steps 1 to 3 share the common views
        /// built on Model and Service.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow() {
            Workflow<ExerciseStep> steps = new Workflow<ExerciseStep>();
            // Only this step passes true as its fourth argument; ExerciseStep decides what that
            // flag does.
            steps.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            steps.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, Service)));
            steps.AddStep(new ExerciseStep(3, "3. Identify Workshop Logistics", new IdentifyLogistics(Model, Service)));
            steps.AddStep(new ExerciseStep(4, "4. Develop Workshop Materials", new DevelopMaterials(new CmpWorkshopDevelopMaterialsDocumentHelper(), Model)));
            steps.AddStep(new ExerciseStep(5, "5. Conduct the Workshop", new ConductSwChecklist(new CmpWorkshopConductSwChecklistDocumentHelper(), Model)));
            steps.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(new CmpWorkshopPrepareSummaryReportDocumentHelper(), Model)));
            // The confirmation step passes three false flags and gets only the workshop name, with
            // no Model or Service.
            steps.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("CMP Workshop"), false, false, false));
            return steps;
        }

        protected override string SaveMessage {
            get { return "Your CMP Workshop was successfully saved in the database."; }
        }

        protected override string HomeMessage {
            get { return "Your CMP Workshop may have not been saved. Do you want to save it before proceeding?"; }
        }

        /// <summary>
        /// Builds a fresh CmpWorkshop view for exerciseId at step and hands it to the dispatcher
        /// under the "Content" attribute, which is the key listeners read.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step) {
            var replaceMainContent = new Event("ReplaceMainContent");
            replaceMainContent.Attributes["Content"] = new CmpWorkshop(exerciseId, step);
            EventDispatcher.DispatchEvent(replaceMainContent);
        }
    }
}

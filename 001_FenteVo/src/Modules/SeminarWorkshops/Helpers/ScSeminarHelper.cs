/*
 * Configures the seven-step Site Characterization Seminar wizard by extending SwHelper with the
 * seminar view, optionally resuming at a stored record id and step. CreateWorkflow lists the
 * screens in order. The objectives, participants and logistics screens share the base's Model and
 * Service, the materials, checklist and report screens each get a seminar-specific document helper
 * plus the Model, and a confirmation screen closes the sequence. The save and unsaved-work texts
 * override the base's defaults.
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

    public class ScSeminarHelper : SwHelper<IScSeminar, SwModel, SwService, SwModelValidator> {
        public ScSeminarHelper(IScSeminar view) : base(view) { }

        public ScSeminarHelper(IScSeminar view, int swId, int step) : base(view, swId, step) { }

        /// <summary>
        /// The step number and the number in each title are kept in step by hand, so inserting or
        /// removing a step means renumbering the ones that follow.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow() {
            Workflow<ExerciseStep> steps = new Workflow<ExerciseStep>();
            steps.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            steps.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, Service)));
            steps.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics", new IdentifyLogistics(Model, Service)));
            steps.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials", new DevelopMaterials(new ScSeminarDevelopMaterialsDocumentHelper(), Model)));
            steps.AddStep(new ExerciseStep(5, "5. Conduct the Seminar", new ConductSwChecklist(new ScSeminarConductSwChecklistDocumentHelper(), Model)));
            steps.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(new ScSeminarPrepareSummaryReportDocumentHelper(), Model)));
            // The confirmation screen is the only step given a display name instead of Model or
            // Service, and the only one passed three false flags.
            steps.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("Site Characterization Seminar"), false, false, false));
            return steps;
        }

        protected override string SaveMessage {
            get { return "Your SC Seminar was successfully saved in the database."; }
        }

        protected override string HomeMessage {
            get { return "Your SC Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        /// <summary>
        /// Opens a new ScSeminar view for the given record and step and hands it over as the
        /// Content of a ReplaceMainContent event.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step) {
            var replaceMainContent = new Event("ReplaceMainContent");
            replaceMainContent.Attributes["Content"] = new ScSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(replaceMainContent);
        }
    }
}

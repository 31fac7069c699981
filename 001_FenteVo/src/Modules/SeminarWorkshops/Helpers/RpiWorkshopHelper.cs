/*
 * Configures the seven-step Response Partner Integration Workshop wizard on top of the shared
 * SwHelper base. The base receives the view and, through the second constructor, an existing
 * record id and step to resume at. CreateWorkflow builds the ordered steps. The first three
 * screens share the base's Model and Service, steps four to six pair a workshop-specific document
 * helper with the Model, and the last step is a confirmation screen. The two message overrides
 * supply the base's texts for a successful save and for possibly unsaved work.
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

    public class RpiWorkshopHelper : SwHelper<IRpiWorkshop, SwModel, SwService, SwModelValidator> {
        public RpiWorkshopHelper(IRpiWorkshop view) : base(view) { }

        public RpiWorkshopHelper(IRpiWorkshop view, int swId, int step) : base(view, swId, step) { }

        /// <summary>
        /// Steps are added in display order, numbered 1 to 7, and each number is repeated as the
        /// title prefix. Inserting a step means renumbering both the number and the title of every
        /// step after it.
        /// </summary>
        protected override Workflow<ExerciseStep> CreateWorkflow() {
            Workflow<ExerciseStep> steps = new Workflow<ExerciseStep>();
            steps.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
            steps.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, Service)));
            steps.AddStep(new ExerciseStep(3, "3. Identify Workshop Logistics", new IdentifyLogistics(Model, Service)));
            steps.AddStep(new ExerciseStep(4, "4. Develop Workshop Materials", new DevelopMaterials(new RpiWorkshopDevelopMaterialsDocumentHelper(), Model)));
            steps.AddStep(new ExerciseStep(5, "5. Conduct the Workshop", new ConductSwChecklist(new RpiWorkshopConductSwChecklistDocumentHelper(), Model)));
            steps.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(new RpiWorkshopPrepareSummaryReportDocumentHelper(), Model)));
            steps.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("Response Partner Integration Workshop"), false, false, false));
            return steps;
        }

        protected override string SaveMessage {
            get { return "Your RPI Workshop was successfully saved in the database."; }
        }

        protected override string HomeMessage {
            get { return "Your RPI Workshop may have not been saved. Do you want to save it before proceeding?"; }
        }

        /// <summary>
        /// Re-opens this workshop on the given record and step. It builds a fresh RpiWorkshop view
        /// and puts it in the Content attribute of a ReplaceMainContent event, so the dispatched
        /// event swaps it in as the main content.
        /// </summary>
        public override void ReloadExercise(int exerciseId, int step) {
            var replaceMainContent = new Event("ReplaceMainContent");
            replaceMainContent.Attributes["Content"] = new RpiWorkshop(exerciseId, step);
            EventDispatcher.DispatchEvent(replaceMainContent);
        }
    }
}

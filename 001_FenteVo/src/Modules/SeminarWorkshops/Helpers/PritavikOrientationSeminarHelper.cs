/*
 * Runs the seven-step orientation seminar in the same pattern as the CM seminar helper.
 * CreateWorkflow orders the steps: the three identification steps share the inherited Model and
 * Service, and the materials, conduct and report steps each get this seminar's own document helper
 * along with the Model. The seminar's title is used in the Confirmation step and in the fixed save
 * and unsaved-changes messages. ReloadExercise replaces the main content with a new orientation
 * seminar view for the given exercise and step by dispatching an event.
 */
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Validators;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;
using FenteVo.Source.Utilities.Word;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
    /// This class implements the seminar's workflow and assists in the workflow.
    /// </summary>
    public class PritavikOrientationSeminarHelper : SwHelper<IPritavikOrientationSeminar, SwModel, SwService, SwModelValidator>
    {
        public PritavikOrientationSeminarHelper(IPritavikOrientationSeminar view) : base(view) { }
        /// <summary>
        /// Passes the exercise id and step straight to the base class so a saved seminar reopens at
        /// that step.
        /// </summary>
        public PritavikOrientationSeminarHelper(IPritavikOrientationSeminar view, int swId, int step) : base(view, swId, step) { }

        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var wf = new Workflow<ExerciseStep>();

            // Sets hasResources to true explicitly for step 1, where the CM seminar sets false for
            // the same step.
            wf.AddStep(new ExerciseStep(1, "1. Identify Objectives",
                new IdentifyObjectives(Model, Service), hasResources: true));
            wf.AddStep(new ExerciseStep(2, "2. Identify Participants",
                new IdentifyParticipants(Model, Service)));
            wf.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics",
                new IdentifyLogistics(Model, Service)));
            wf.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials",
                new DevelopMaterials(new PritavikOrientationSeminarDevelopMaterialsDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(5, "5. Conduct the Seminar",
                new ConductSwChecklist(new PritavikOrientationSeminarConductSwChecklistDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report",
                new PrepareSummaryReport(new PritavikOrientationSeminarPrepareSummaryReportDocumentHelper(), Model)));
            // The closing step alone sets identification, navigation and resources to false; steps
            // 2 to 6 leave all three at ExerciseStep's defaults.
            wf.AddStep(new ExerciseStep(7, "Confirmation",
                new Confirmation("NORRELIX Orientation Seminar"), hasIdentification: false, hasNavigation: false, hasResources: false));

            return wf;
        }

        protected override string SaveMessage
        {
            get { return "Your NORRELIX Orientation Seminar was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your NORRELIX Orientation Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            var reloadEvent = new Event("ReplaceMainContent");
            // The new view is stored under "Content" on a "ReplaceMainContent" event. The event's
            // handler, not this method, swaps what is displayed, so the name and key must match
            // that handler.
            reloadEvent.Attributes["Content"] = new PritavikOrientationSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(reloadEvent);
        }
    }
}

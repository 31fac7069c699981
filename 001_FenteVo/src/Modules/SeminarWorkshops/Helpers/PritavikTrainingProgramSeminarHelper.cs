/*
 * Runs the seven-step training program seminar. CreateWorkflow lists the steps in the order they
 * are numbered: the first three share the inherited Model and Service, and steps 4 to 6 each wrap
 * a document helper made for this seminar together with the Model. The seminar's name is passed to
 * the Confirmation step and used in the fixed save and unsaved-changes texts. ReloadExercise does
 * not rebuild the workflow in place; it dispatches an event that carries a new training program
 * seminar view opened at the requested exercise and step.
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
    public class PritavikTrainingProgramSeminarHelper : SwHelper<IPritavikTrainingProgramSeminar, SwModel, SwService, SwModelValidator>
    {
        public PritavikTrainingProgramSeminarHelper(IPritavikTrainingProgramSeminar view) : base(view) { }
        /// <summary>
        /// Reopens a stored seminar at a chosen step by handing the id and step to the base class
        /// as they are.
        /// </summary>
        public PritavikTrainingProgramSeminarHelper(IPritavikTrainingProgramSeminar view, int swId, int step) : base(view, swId, step) { }

        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var wf = new Workflow<ExerciseStep>();

            // Resources are shown for step 1, matching the other NORRELIX seminars rather than the
            // CM seminar.
            wf.AddStep(new ExerciseStep(1, "1. Identify Objectives",
                new IdentifyObjectives(Model, Service), hasResources: true));
            wf.AddStep(new ExerciseStep(2, "2. Identify Participants",
                new IdentifyParticipants(Model, Service)));
            wf.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics",
                new IdentifyLogistics(Model, Service)));
            wf.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials",
                new DevelopMaterials(new PritavikTrainingProgramSeminarDevelopMaterialsDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(5, "5. Conduct the Seminar",
                new ConductSwChecklist(new PritavikTrainingProgramSeminarConductSwChecklistDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report",
                new PrepareSummaryReport(new PritavikTrainingProgramSeminarPrepareSummaryReportDocumentHelper(), Model)));
            // Only here are identification, navigation and resources set to false; steps 2 to 6
            // omit these arguments and fall back to ExerciseStep's defaults.
            wf.AddStep(new ExerciseStep(7, "Confirmation",
                new Confirmation("NORRELIX Training Program Seminar"), hasIdentification: false, hasNavigation: false, hasResources: false));

            return wf;
        }

        protected override string SaveMessage
        {
            // Fixed text returned to the base class after a save; it differs from the other
            // seminar helpers only in the seminar's name.
            get { return "Your NORRELIX Training Program Seminar was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            // The prompt for leaving with work that may not be saved, again fixed apart from the
            // seminar's name.
            get { return "Your NORRELIX Training Program Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            var reloadEvent = new Event("ReplaceMainContent");
            // The new view goes under "Content" on a "ReplaceMainContent" event, and the handler
            // of that event performs the swap, so both strings must match that handler.
            reloadEvent.Attributes["Content"] = new PritavikTrainingProgramSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(reloadEvent);
        }
    }
}

/*
 * Runs the seven-step outreach seminar. CreateWorkflow builds the steps in ascending order: the
 * identification steps use the inherited Model and Service, and the materials, conduct and report
 * steps each take an outreach-specific document helper plus the Model. The seminar's name appears
 * in the Confirmation step and in the two fixed messages for a successful save and for leaving
 * with possibly unsaved work. ReloadExercise reopens a given exercise at a given step by
 * dispatching an event that carries a freshly built outreach seminar view, leaving the replacement
 * to the event's handler.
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
    public class PritavikOutreachSeminarHelper : SwHelper<IPritavikOutreachSeminar, SwModel, SwService, SwModelValidator>
    {
        public PritavikOutreachSeminarHelper(IPritavikOutreachSeminar view) : base(view) { }
        /// <summary>
        /// Opens an existing seminar; the id and step go to the base class unchanged.
        /// </summary>
        public PritavikOutreachSeminarHelper(IPritavikOutreachSeminar view, int swId, int step) : base(view, swId, step) { }

        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var wf = new Workflow<ExerciseStep>();

            // Step 1 shows resources here, as in the other NORRELIX seminars but not the CM
            // seminar.
            wf.AddStep(new ExerciseStep(1, "1. Identify Objectives",
                new IdentifyObjectives(Model, Service), hasResources: true));
            wf.AddStep(new ExerciseStep(2, "2. Identify Participants",
                new IdentifyParticipants(Model, Service)));
            wf.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics",
                new IdentifyLogistics(Model, Service)));
            wf.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials",
                new DevelopMaterials(new PritavikOutreachSeminarDevelopMaterialsDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(5, "5. Conduct the Seminar",
                new ConductSwChecklist(new PritavikOutreachSeminarConductSwChecklistDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report",
                new PrepareSummaryReport(new PritavikOutreachSeminarPrepareSummaryReportDocumentHelper(), Model)));
            // Passes false for identification, navigation and resources on the final step only;
            // the middle steps leave those arguments out and take ExerciseStep's defaults.
            wf.AddStep(new ExerciseStep(7, "Confirmation",
                new Confirmation("NORRELIX Outreach Seminar"), hasIdentification: false, hasNavigation: false, hasResources: false));

            return wf;
        }

        protected override string SaveMessage
        {
            // Fixed text returned to the base class for a successful save; only the seminar's name
            // sets it apart from the other helpers' messages.
            get { return "Your NORRELIX Outreach Seminar was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your NORRELIX Outreach Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            var reloadEvent = new Event("ReplaceMainContent");
            // A new PritavikOutreachSeminar under the "Content" key is what the
            // "ReplaceMainContent" handler receives. A different key or event name would leave
            // that handler with nothing to show.
            reloadEvent.Attributes["Content"] = new PritavikOutreachSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(reloadEvent);
        }
    }
}

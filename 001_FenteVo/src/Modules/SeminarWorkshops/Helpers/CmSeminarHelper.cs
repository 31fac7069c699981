/*
 * Runs the seven-step CM seminar. CreateWorkflow adds the steps in order: the three identification
 * steps share the inherited Model and Service, and the materials, conduct and report steps each
 * pair the Model with a CM-specific document helper. The seminar's title appears only in the
 * Confirmation step and in the fixed save and unsaved-changes messages. ReloadExercise does not
 * change the current view itself; it dispatches an event that carries a fresh CM seminar view
 * opened at the requested exercise and step.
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
    public class CmSeminarHelper : SwHelper<ICmSeminar, SwModel, SwService, SwModelValidator>
    {
        public CmSeminarHelper(ICmSeminar view) : base(view) { }
        /// <summary>
        /// Opens a stored seminar at the given step by passing both values unchanged to the base
        /// class.
        /// </summary>
        public CmSeminarHelper(ICmSeminar view, int swId, int step) : base(view, swId, step) { }

        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var wf = new Workflow<ExerciseStep>();

            // Unlike the NORRELIX seminars, the CM seminar turns resources off for its first step.
            wf.AddStep(new ExerciseStep(1, "1. Identify Objectives",
                new IdentifyObjectives(Model, Service), hasResources: false));
            wf.AddStep(new ExerciseStep(2, "2. Identify Participants",
                new IdentifyParticipants(Model, Service)));
            wf.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics",
                new IdentifyLogistics(Model, Service)));
            wf.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials",
                new DevelopMaterials(new CmSeminarDevelopMaterialsDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(5, "5. Conduct the Seminar",
                new ConductSwChecklist(new CmSeminarConductSwChecklistDocumentHelper(), Model)));
            wf.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report",
                new PrepareSummaryReport(new CmSeminarPrepareSummaryReportDocumentHelper(), Model)));
            // Only this closing step passes false for identification, navigation and resources;
            // steps 2 to 6 leave out those arguments and so take ExerciseStep's defaults.
            wf.AddStep(new ExerciseStep(7, "Confirmation",
                new Confirmation("Consequence Management Seminar"), hasIdentification: false, hasNavigation: false, hasResources: false));

            return wf;
        }

        protected override string SaveMessage
        {
            get { return "Your CM Seminar was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your CM Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            // The new CmSeminar goes under the "Content" key, and whatever handles
            // "ReplaceMainContent" does the swap, so the event name and key must stay in step with
            // that handler.
            var reloadEvent = new Event("ReplaceMainContent");
            reloadEvent.Attributes["Content"] = new CmSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(reloadEvent);
        }
    }
}

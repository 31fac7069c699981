/*
 * Assembles the ICS Workshop flavour of the seminar-workshop wizard by handing SwHelper an ordered
 * workflow of steps, each pairing a number and title with the view that renders it. The first
 * three views share the helper's Model and Service, while the materials, conduct and summary views
 * get a document helper plus the Model. The helper also supplies the save and leave-home prompt
 * texts and reloads an exercise by swapping the main content for a new IcsWorkshop view.
 */
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Validators;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IcsWorkshopHelper : SwHelper<IIcsWorkshop, SwModel, SwService, SwModelValidator>
    {
        public IcsWorkshopHelper(IIcsWorkshop view) : base(view) { }
        /// <summary>
        /// Takes the workshop id and step to open on and passes both straight to the base helper.
        /// </summary>
        public IcsWorkshopHelper(IIcsWorkshop view, int swId, int step) : base(view, swId, step) { }

        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var workflow = new Workflow<ExerciseStep>();

            // Only this step sets saveOnExit to true; steps 2 through 6 leave that argument at its
            // default.
            workflow.AddStep(new ExerciseStep(
                1,
                "1. Identify Objectives",
                new IdentifyObjectives(Model, Service),
                saveOnExit: true));

            workflow.AddStep(new ExerciseStep(
                2,
                "2. Identify Participants",
                new IdentifyParticipants(Model, Service)));

            workflow.AddStep(new ExerciseStep(
                3,
                "3. Identify Workshop Logistics",
                new IdentifyLogistics(Model, Service)));

            workflow.AddStep(new ExerciseStep(
                  4,
                  "4. Develop Workshop Materials",
                  new DevelopMaterials(new IcsWorkshopDevelopMaterialsDocumentHelper(), Model)));

            workflow.AddStep(new ExerciseStep(
                5,
                "5. Conduct the Workshop",
                new ConductSwChecklist(new IcsWorkshopConductSwChecklistDocumentHelper(), Model)));

            workflow.AddStep(new ExerciseStep(
                6,
                "6. Prepare the Summary Report",
                new PrepareSummaryReport(new IcsWorkshopPrepareSummaryReportDocumentHelper(), Model)));

            // The confirmation step turns off saving on exit and both navigation directions, so it
            // ends the flow.
            workflow.AddStep(new ExerciseStep(
                 8,
                 "Confirmation",
                new Modules.Shared.Views.Confirmation("ICS Workshop"), saveOnExit: false, canGoBack: false, canGoForward: false));

            return workflow;
        }

        protected override string SaveMessage
        {
            get { return "Your ICS Workshop was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your ICS Workshop may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            // Uses the generic "ReplaceMainContent" event, with the new view stored under the
            // "Content" attribute key, so whichever listener shows main content rebuilds the
            // workshop at the requested exercise and step.
            var legacyEvent = new Event("ReplaceMainContent");
            legacyEvent.Attributes["Content"] = new IcsWorkshop(exerciseId, step);
            EventDispatcher.DispatchEvent(legacyEvent);
        }
    }
}

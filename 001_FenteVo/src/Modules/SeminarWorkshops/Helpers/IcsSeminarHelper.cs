/*
 * Defines the ICS seminar's guided workflow and its save and navigation messages on top of the
 * shared SwHelper base. CreateWorkflow assembles seven ordered steps. The first three share the
 * Model and the service, steps four to six each receive an ICS-specific document helper together
 * with the Model, and the last is a confirmation. ReloadExercise rebuilds the screen by
 * dispatching a ReplaceMainContent event that carries a fresh IcsSeminar for the given exercise
 * and step.
 */
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Validators;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IcsSeminarHelper : SwHelper<IIcsSeminar, SwModel, SwService, SwModelValidator> 
    {
        public IcsSeminarHelper(IIcsSeminar view) : base(view) { }

        /// <summary>
        /// The exercise id and step are forwarded to the base; ReloadExercise creates an IcsSeminar
        /// with the same pair of values.
        /// </summary>
        public IcsSeminarHelper(IIcsSeminar view, int swId, int step) : base(view, swId, step) { }

        protected override Workflow<ExerciseStep> CreateWorkflow()
        {
            var workflow = new Workflow<ExerciseStep>();
            // Service is cast to ISwService for steps one to three. Step numbers and titles are
            // written out by hand, so inserting a step means renumbering every step after it.
            workflow.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, (ISwService)Service), true));
            workflow.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, (ISwService)Service)));
            workflow.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics", new IdentifyLogistics(Model, (ISwService)Service)));
            // Steps four to six get ICS-specific document helpers, which is what makes the shared
            // step views open ICS files.
            workflow.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials", new DevelopMaterials(
                new IcsSeminarDevelopMaterialsDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(5, "5. Conduct the Seminar", new ConductSwChecklist(
                new IcsSeminarConductSwChecklistDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(
                new IcsSeminarPrepareSummaryReportDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("ICS Seminar"), false, false, false));
            return workflow;
        }

        protected override string SaveMessage
        {
            get { return "Your ICS Seminar was successfully saved in the database."; }
        }

        protected override string HomeMessage
        {
            get { return "Your ICS Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            var reloadEvent = new Event("ReplaceMainContent");
            // The new view travels in the event's Attributes under the Content key.
            reloadEvent.Attributes["Content"] = new IcsSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(reloadEvent);
        }
      
        
    }

}

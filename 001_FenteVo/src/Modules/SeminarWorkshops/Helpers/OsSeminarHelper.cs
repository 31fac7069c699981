using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Validators;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	/// <summary>
	/// Contains OS Orientation Seminar specific business logic for a seminar view.
	/// </summary>
	public class OsSeminarHelper : SwHelper<IOsSeminar, SwModel, SwService, SwModelValidator>
	{
        /// <summary>
		/// Initializes a new instance of the <see cref="OsSeminarHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		public OsSeminarHelper(IOsSeminar view)
			: base(view) 
		{ }

        /// <summary>
		/// Initializes a new instance of the <see cref="OsSeminarHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		/// <param name="swId">The seminar/workshop Id.</param>
        /// <param name="step">The current step.</param>
		public OsSeminarHelper(IOsSeminar view, int swId, int step)
			: base(view, swId, step)
		{ }

		/// <summary>
		/// Creates the workflow containing all the steps.
		/// </summary>
		/// <returns>
		/// A collection of steps representing the functional workflow for the seminar.
		/// </returns>
        protected override Workflow<ExerciseStep> CreateWorkflow()
		{
            // Step 1 uses OsIdentifyObjectives rather than the generic IdentifyObjectives, which
            // is why its title adds "Scope". The other steps are numbered 2 to 7 in order.
            var workflow = new Workflow<ExerciseStep>();
            workflow.AddStep(new ExerciseStep(1, "1. Identify Scope and Objectives", new OsIdentifyObjectives(Model, Service), true));
            // Steps 1 to 3 share this helper's Model and Service, so choices made there are saved
            // with the seminar.
            workflow.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics", new IdentifyLogistics(Model, Service)));
			// Steps 4 to 6 receive OS Seminar document helpers. Swapping one changes which Word
			// document that step produces.
			workflow.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials", new DevelopMaterials(new OsSeminarDevelopMaterialsDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(5, "5. Conduct the Seminar", new ConductSwChecklist(new OsSeminarConductSwChecklistDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(new OsSeminarPrepareSummaryReportDocumentHelper(), Model)));
            // Only step 1 passes true as a fourth argument, and only this step passes three false
            // flags.
            workflow.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("Operational Strategy Seminar"), false, false, false));
            return workflow;
		}

        protected override string SaveMessage
        {
            get
            {
                // Seminar-specific wording supplied to the base helper. It must name the OS
                // Seminar.
                return "Your OS Seminar was successfully saved in the database.";
            }
        }

        protected override string HomeMessage
        {
            // Phrased as a yes/no question about saving before proceeding.
            get { return "Your OS Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            // Replaces the main content with a new OsSeminar view for the given exercise and step.
            // The event name and "Content" key are strings, unchecked at compile time.
            Event updateEvent = new Event("ReplaceMainContent");
            updateEvent.Attributes["Content"] = new OsSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(updateEvent);
        }

    }
}

using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Source.Utilities;
using FenteVo.Modules.SeminarWorkshops.Validators;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	/// <summary>
	/// Contains RPI Seminar specific business logic for a seminar/workshop view.
	/// </summary>
	public class RpiSeminarHelper : SwHelper<IRpiSeminar, SwModel, SwService, SwModelValidator>
	{
        /// <summary>
		/// Initializes a new instance of the <see cref="RpiSeminarHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		public RpiSeminarHelper(IRpiSeminar view)
			: base(view) 
		{ }

        /// <summary>
		/// Initializes a new instance of the <see cref="RpiSeminarHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		/// <param name="swId">The seminar/workshop Id.</param>
        /// <param name="step">The current step.</param>
		public RpiSeminarHelper(IRpiSeminar view, int swId, int step)
			: base(view, swId, step)
		{ }

		/// <summary>
		/// Creates the workflow containing all the steps.
		/// </summary>
		/// <returns>
		/// A collection of steps representing the functional workflow for the seminar/workshop.
		/// </returns>
        protected override Workflow<ExerciseStep> CreateWorkflow()
		{
			// Steps are added in order and numbered 1 to 7. Step 1 uses the generic
			// IdentifyObjectives.
			var workflow = new Workflow<ExerciseStep>();
			workflow.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
			// Steps 1 to 3 share this helper's Model and Service, so their choices are saved with
			// the seminar.
			workflow.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, Service)));
			workflow.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics", new IdentifyLogistics(Model, Service)));
			// Steps 4 to 6 use RPI Seminar document helpers, which decide the Word documents those
			// steps produce.
			workflow.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials", new DevelopMaterials(new RpiSeminarDevelopMaterialsDocumentHelper(), Model)));
			workflow.AddStep(new ExerciseStep(5, "5. Conduct the Seminar", new ConductSwChecklist(new RpiSeminarConductSwChecklistDocumentHelper(), Model)));
			workflow.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(new RpiSeminarPrepareSummaryReportDocumentHelper(), Model)));
			// Only step 1 passes true as a fourth argument, and only this step passes three false
			// flags.
			workflow.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("Response Partner Integration Seminar"), false, false, false));
			return workflow;
		}

        protected override string SaveMessage
        {
            get
            {
                // Seminar-specific wording supplied to the base helper.
                return "Your RPI Seminar was successfully saved in the database.";
            }
        }

        protected override string HomeMessage
        {
            // Phrased as a yes/no question about saving before proceeding.
            get { return "Your RPI Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            // Replaces the main content with a new RpiSeminar view for the given exercise and
            // step. The event name and "Content" key are strings, unchecked at compile time.
            Event updateEvent = new Event("ReplaceMainContent");
            updateEvent.Attributes["Content"] = new RpiSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(updateEvent);
        }

    }
}

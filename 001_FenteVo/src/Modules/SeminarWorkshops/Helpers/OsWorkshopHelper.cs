using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Events;
using FenteVo.Source.Utilities;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.SeminarWorkshops.Validators;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    /// <summary>
	/// Contains OS Workshop specific business logic for a workshop view.
	/// </summary>
	public class OsWorkshopHelper : SwHelper<IOsWorkshop, SwModel, SwService, SwModelValidator>
	{
        /// <summary>
		/// Initializes a new instance of the <see cref="OsWorkshopHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		public OsWorkshopHelper(IOsWorkshop view)
			: base(view) 
		{ }

        /// <summary>
		/// Initializes a new instance of the <see cref="OsWorkshopHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		/// <param name="swId">The seminar/workshop Id.</param>
        /// <param name="step">The current step.</param>
		public OsWorkshopHelper(IOsWorkshop view, int swId, int step)
			: base(view, swId, step)
		{ }

		/// <summary>
		/// Creates the workflow containing all the steps.
		/// </summary>
		/// <returns>
		/// A collection of steps representing the functional workflow for the workshop.
		/// </returns>
        protected override Workflow<ExerciseStep> CreateWorkflow()
		{
            // Steps are added in order and numbered 1 to 7. Step 1 reuses OsIdentifyObjectives, as
            // the OS Seminar does.
            var workflow = new Workflow<ExerciseStep>();
			workflow.AddStep(new ExerciseStep(1, "1. Identify Scope and Objectives", new OsIdentifyObjectives(Model, Service), true));
            // Steps 1 to 3 share this helper's Model and Service, so their choices are saved with
            // the workshop.
            workflow.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, Service)));
            workflow.AddStep(new ExerciseStep(3, "3. Identify Workshop Logistics", new IdentifyLogistics(Model, Service)));
			// Steps 4 to 6 use OS Workshop document helpers, not the OS Seminar ones, so the
			// generated documents differ by type.
			workflow.AddStep(new ExerciseStep(4, "4. Develop Workshop Materials", new DevelopMaterials(new OsWorkshopDevelopMaterialsDocumentHelper(), Model)));
            workflow.AddStep(new ExerciseStep(5, "5. Conduct the Workshop", new ConductSwChecklist(new OsWorkshopConductSwChecklistDocumentHelper(), Model)));
			workflow.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(new OsWorkshopPrepareSummaryReportDocumentHelper(), Model)));
			// Only step 1 passes true as a fourth argument, and only this step passes three false
			// flags.
			workflow.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("Operational Strategy Workshop"), false, false, false));
			return workflow;
		}

        protected override string SaveMessage
        {
            get
            {
                // Workshop-specific wording supplied to the base helper.
                return "Your OS Workshop was successfully saved in the database.";
            }
        }

        protected override string HomeMessage
        {
            // Phrased as a yes/no question about saving before proceeding.
            get { return "Your OS Workshop may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            // Replaces the main content with a new OsWorkshop view for the given exercise and
            // step. The event name and "Content" key are strings, unchecked at compile time.
            Event updateEvent = new Event("ReplaceMainContent");
            updateEvent.Attributes["Content"] = new OsWorkshop(exerciseId, step);
            EventDispatcher.DispatchEvent(updateEvent);
        }

    }
}

using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
	/// <summary>
	/// Contains NIMS Seminar specific business logic for a seminar/workshop view.
	/// </summary>
	public class NimsSeminarHelper : SwHelper<INimsSeminar, SwModel, SwService, Validators.SwModelValidator>
	{
        /// <summary>
		/// Initializes a new instance of the <see cref="NimsSeminarHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		public NimsSeminarHelper(INimsSeminar view)
			: base(view) 
		{ }

        /// <summary>
		/// Initializes a new instance of the <see cref="NimsSeminarHelper" /> class.
		/// </summary>
		/// <param name="view">A reference to the view.</param>
		/// <param name="swId">The seminar/workshop Id.</param>
        /// <param name="step">The current step.</param>
		public NimsSeminarHelper(INimsSeminar view, int swId, int step)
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
			// Steps are added in order and numbered 1 to 7. Only step 1 passes true as a fourth
			// argument, and only the Confirmation step passes three false flags.
			var workflow = new Workflow<ExerciseStep>();
			// Steps 1 to 3 share this helper's Model and Service, so choices made there land in
			// the same model that is saved.
			workflow.AddStep(new ExerciseStep(1, "1. Identify Objectives", new IdentifyObjectives(Model, Service), true));
			workflow.AddStep(new ExerciseStep(2, "2. Identify Participants", new IdentifyParticipants(Model, Service)));
			workflow.AddStep(new ExerciseStep(3, "3. Identify Seminar Logistics", new IdentifyLogistics(Model, Service)));
			// Steps 4 to 6 get the model plus a NIMS-specific document helper, which decides which
			// Word documents those steps produce.
			workflow.AddStep(new ExerciseStep(4, "4. Develop Seminar Materials", new DevelopMaterials(new NimsSeminarDevelopMaterialsDocumentHelper(), Model)));
			workflow.AddStep(new ExerciseStep(5, "5. Conduct the Seminar", new ConductSwChecklist(new NimsSeminarConductSwChecklistDocumentHelper(), Model)));
			workflow.AddStep(new ExerciseStep(6, "6. Prepare the Summary Report", new PrepareSummaryReport(new NimsSeminarPrepareSummaryReportDocumentHelper(), Model)));
			// The name passed to Confirmation is the only seminar-specific part of this step.
			workflow.AddStep(new ExerciseStep(7, "Confirmation", new Confirmation("NIMS Seminar"), false, false, false));
			return workflow;
		}

        protected override string SaveMessage
        {
            get
            {
                // Seminar-specific wording supplied to the base helper. Only this text differs
                // between seminar types.
                return "Your NIMS Seminar was successfully saved in the database.";
            }
        }

        protected override string HomeMessage
        {
            // Phrased as a yes/no question about saving before proceeding, so the wording must
            // stay a question.
            get { return "Your NIMS Seminar may have not been saved. Do you want to save it before proceeding?"; }
        }

        public override void ReloadExercise(int exerciseId, int step)
        {
            // Builds a fresh NimsSeminar view for the given exercise and step instead of reusing
            // this one. The event name and the "Content" key are plain strings, so a typo is not
            // caught at compile time.
            Event updateEvent = new Event("ReplaceMainContent");
            updateEvent.Attributes["Content"] = new NimsSeminar(exerciseId, step);
            EventDispatcher.DispatchEvent(updateEvent);
        }

    }
}

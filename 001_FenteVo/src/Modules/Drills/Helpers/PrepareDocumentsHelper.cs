/*
 * Backs the prepare-documents view with one command per document button and forwards each click to
 * an injected IPrepareDocumentsDocumentHelper. The constructor stores that helper, sets the view's
 * defaults from ApplicationModel.ExerciseType and wraps each handler in a BusyActionCommand. Every
 * handler ignores its command parameter and passes the base class's Model. What a button produces
 * therefore depends wholly on which document helper was injected. With the PHS helper, Model must
 * be a PhsDrillModel for the buttons that generate documents.
 */
namespace FenteVo.Modules.Drills.Helpers
{
	using System.Windows.Input;
	using FenteVo.Modules.Drills.Views;
	using FenteVo.Modules.Drills.Models;
	using FenteVo.Source.UI;
	using FenteVo.Source.Models;

	using IView = FenteVo.Modules.Drills.Views.IPrepareDocuments;

	public class PrepareDocumentsHelper : BaseViewHelper<IView, DrillModel>
	{
		/// <summary>
		/// Receives every click. It is assigned only in the constructor and is held for this
		/// helper's lifetime.
		/// </summary>
		private IPrepareDocumentsDocumentHelper docHelper;

		/// <summary>
		/// The command properties have public setters, but the constructor assigns all 25 of them,
		/// so each is non-null once construction ends.
		/// </summary>
		public ICommand ExPlanClicked { get; set; }
		public ICommand SupervisorChecklistClicked { get; set; }
		public ICommand ScadaChecklistClicked { get; set; }
		public ICommand UtilityChecklistClicked { get; set; }
		public ICommand AutomaticInjectsClicked { get; set; }
		public ICommand ScadaInjectsClicked { get; set; }
		public ICommand SupervisorInjectsClicked { get; set; }
		public ICommand UtilityInjectsClicked { get; set; }
		public ICommand BlankInjectsClicked { get; set; }
		public ICommand MasterInjectsClicked { get; set; }
		public ICommand BriefingDocumentClicked { get; set; }

		public ICommand PoisonControlChecklistClicked { get; set; }
		public ICommand PublicHealthPartnerChecklistClicked { get; set; }
		public ICommand WqTechChecklistClicked { get; set; }
		public ICommand WqSupervisorChecklistClicked { get; set; }
		public ICommand WuermChecklistClicked { get; set; }
		public ICommand CSRChecklistClicked { get; set; }
        public ICommand ContactCenterChecklistClicked { get; set; }

		public ICommand ContactCenterInjectsClicked { get; set; }
		public ICommand WqFieldTechInjectsClicked { get; set; }
		public ICommand PoisonControlInjectsClicked { get; set; }
		public ICommand PublicHealthPartnerInjectsClicked { get; set; }
		public ICommand WUERMInjectsClicked { get; set; }
		public ICommand WqSupervisorInjectsClicked { get; set; }
		public ICommand CcsSupervisorInjectsClicked { get; set; }

        /// <summary>
        /// base(view, model) runs first, so Model is already set when the handlers later read it.
        /// The model passed here is the one every document is built from.
        /// </summary>
        public PrepareDocumentsHelper(IView view, IPrepareDocumentsDocumentHelper docHelper, DrillModel model)
			: base(view, model)
		{
			this.docHelper = docHelper;
			// ExerciseType is read once here. This class does not update the view's defaults again
			// if that value changes later.
			view.SetDefaults(ApplicationModel.ExerciseType);

			// BusyActionCommand receives a method group that takes an object, which is why each
			// handler has the (object parameter) signature.
			ExPlanClicked = new BusyActionCommand(HandleExPlanClicked);
			SupervisorChecklistClicked = new BusyActionCommand(HandleSupervisorChecklistClicked);
			ScadaChecklistClicked = new BusyActionCommand(HandleScadaChecklistClicked);
			UtilityChecklistClicked = new BusyActionCommand(HandleUtilityChecklistClicked);
			AutomaticInjectsClicked = new BusyActionCommand(HandleAutomaticInjectsClicked);
			ScadaInjectsClicked = new BusyActionCommand(HandleScadaInjectsClicked);
			SupervisorInjectsClicked = new BusyActionCommand(HandleSupervisorInjectsClicked);
			UtilityInjectsClicked = new BusyActionCommand(HandleUtilityInjectsClicked);
			BlankInjectsClicked = new BusyActionCommand(HandleBlankInjectsClicked);
			MasterInjectsClicked = new BusyActionCommand(HandleMasterInjectsClicked);
			BriefingDocumentClicked = new BusyActionCommand(HandleBriefingDocumentClicked);

			ContactCenterChecklistClicked = new BusyActionCommand(HandleContactCenterChecklistClicked);
			ContactCenterInjectsClicked = new BusyActionCommand(HandleContactCenterInjectsClicked);
			CSRChecklistClicked = new BusyActionCommand(HandleCSRChecklistClicked);
			PoisonControlChecklistClicked = new BusyActionCommand(HandlePoisonControlChecklistClicked);
			PublicHealthPartnerChecklistClicked = new BusyActionCommand(HandlePublicHealthPartnerChecklistClicked);
			WqSupervisorChecklistClicked = new BusyActionCommand(HandleWqSupervisorChecklistClicked);
			WqTechChecklistClicked = new BusyActionCommand(HandleWqTechChecklistClicked);
			WuermChecklistClicked = new BusyActionCommand(HandleWuermChecklistClicked);
			WqFieldTechInjectsClicked = new BusyActionCommand(HandleWqFieldTechInjectsClicked);
			PoisonControlInjectsClicked = new BusyActionCommand(HandlePoisonControlInjectsClicked);
			PublicHealthPartnerInjectsClicked = new BusyActionCommand(HandlePublicHealthPartnerInjectsClicked);
			WUERMInjectsClicked = new BusyActionCommand(HandleWUERMInjectsClicked);
			WqSupervisorInjectsClicked = new BusyActionCommand(HandleWqSupervisorInjectsClicked);
			CcsSupervisorInjectsClicked = new BusyActionCommand(HandleCcsSupervisorInjectsClicked);
		}

		/// <summary>
		/// Runs the document helper synchronously. For generated PHS documents, that includes
		/// building the file before it is opened.
		/// </summary>
		public void HandleExPlanClicked(object parameter)
		{
			docHelper.DisplayExercisePlan(Model);
		}

		public void HandleSupervisorChecklistClicked(object parameter)
		{
			docHelper.DisplaySupervisorChecklist(Model);
		}

		public void HandleScadaChecklistClicked(object parameter)
		{
			docHelper.DisplayScadaChecklist(Model);
		}

		public void HandleUtilityChecklistClicked(object parameter)
		{
			docHelper.DisplayUtilityChecklist(Model);
		}

		public void HandleAutomaticInjectsClicked(object parameter)
		{
			docHelper.DisplayAutomaticInjects(Model);
		}

		public void HandleScadaInjectsClicked(object parameter)
		{
			docHelper.DisplayScadaInjects(Model);
		}

		public void HandleSupervisorInjectsClicked(object parameter)
		{
			docHelper.DisplaySupervisorInjects(Model);
		}

		public void HandleUtilityInjectsClicked(object parameter)
		{
			docHelper.DisplayUtilityInjects(Model);
		}

		public void HandleBlankInjectsClicked(object parameter)
		{
			// In the PHS helper, the blank and master inject buttons do not depend on exercise
			// data, but they still receive Model to satisfy the interface.
			docHelper.DisplayBlankInject(Model);
		}

		public void HandleMasterInjectsClicked(object parameter)
		{
			docHelper.DisplayMasterInject(Model);
		}

		public void HandleBriefingDocumentClicked(object parameter)
		{
			docHelper.DisplayBriefingDocument(Model);
		}

		public void HandleContactCenterChecklistClicked(object parameter) 
		{
			docHelper.DisplayContactCenterChecklist(Model);
		}

		public void HandleContactCenterInjectsClicked(object parameter)
		{
			docHelper.DisplayContactCenterInject(Model);
		}

		public void HandleCSRChecklistClicked(object parameter) 
		{
			docHelper.DisplayCsrChecklist(Model);
		}

		/// <summary>
		/// The PHS helper generates the poison control checklist from the drill data, while its
		/// inject counterpart opens a stored file.
		/// </summary>
		public void HandlePoisonControlChecklistClicked(object parameter) 
		{
			docHelper.DisplayPoisonControlChecklist(Model);
		}

		public void HandlePublicHealthPartnerChecklistClicked(object parameter)
		{
			docHelper.DisplayPublicHealthPartnerChecklist(Model);
		}

		/// <summary>
		/// WqTech here is the water quality field tech checklist, so this command maps to
		/// DisplayWaterQualityFieldTechChecklist.
		/// </summary>
		public void HandleWqTechChecklistClicked(object parameter) 
		{
			docHelper.DisplayWaterQualityFieldTechChecklist(Model);
		}

		public void HandleWqSupervisorChecklistClicked(object parameter) 
		{
			docHelper.DisplayWaterQualitySupervisorChecklist(Model);
		}

		public void HandleWuermChecklistClicked(object parameter) 
		{
			docHelper.DisplayWUERMChecklist(Model);
		}

		public void HandleWqFieldTechInjectsClicked(object parameter) 
		{
			docHelper.DisplayWaterQualityFieldTechInjects(Model);
		}

		public void HandlePoisonControlInjectsClicked(object parameter)
		{
			docHelper.DisplayPoisonControlInjects(Model);
		}

		/// <summary>
		/// The interface method is the singular DisplayPublicHealthPartnerInject, unlike the plural
		/// names of most other inject methods.
		/// </summary>
		public void HandlePublicHealthPartnerInjectsClicked(object parameter)
		{
			docHelper.DisplayPublicHealthPartnerInject(Model);
		}

		public void HandleWUERMInjectsClicked(object parameter)
		{
			docHelper.DisplayWUERMInjects(Model);
		}

		public void HandleWqSupervisorInjectsClicked(object parameter) 
		{
			docHelper.DisplayWaterQualitySupervisorInjects(Model);
		}

		/// <summary>
		/// Calls the same DisplaySupervisorInjects as HandleSupervisorInjectsClicked, so both
		/// commands produce the same result from whichever helper is injected.
		/// </summary>
		public void HandleCcsSupervisorInjectsClicked(object parameter)
		{
			docHelper.DisplaySupervisorInjects(Model);
		}
	}
}

/*
 * Saves a new lab objective for an Sc drill and announces it through EventDispatcher. The helper
 * opens its own unit of work with ScDrillService over it, validates the objective on Save, and
 * disposes the unit of work when the helper is disposed.
 */
namespace FenteVo.Modules.Drills.Helpers
{
	using System.Windows;
	using FenteVo.Modules.Drills.Models;
	using FenteVo.Modules.Drills.Services;
	using FenteVo.Modules.Drills.Views;
	using FenteVo.Modules.Shared.Views;
	using FenteVo.Source.Events;
	using FenteVo.Source.Models;
	using FenteVo.Source.UI;
    using FenteVo.Source.Utilities;
    using FenteVo.Source.Validators;
	using System.Windows.Input;
    
    public class ScAddLabObjectiveHelper : BaseViewHelper<IScAddLabObjective, ScAddLabObjectiveModel>
	{
		private ModelUnitOfWork uow;
		private IDrillService service;

		public ICommand Save { get; set; }
		public ICommand Cancel { get; set; }

		public ScAddLabObjectiveHelper(IScAddLabObjective view, ScAddLabObjectiveModel model)
			: base(view, model)
		{
			uow = UnitOfWorkFactory.CreateUnitOfWork();
			service = new ScDrillService(uow);

			Save = new ActionCommand(HandleSave);
			Cancel = new ActionCommand(HandleCancel);
		}

		void HandleSave(object parameter)
		{
			// Errors are cleared first so that errors from a failed earlier attempt do not block a
			// corrected one.
			Model.ClearErrors();
			Model.Validate<PritavikScLabObjective>(new ScLabObjectiveValidator(), Model.Objective);

			if (!Model.HasErrors)
			{
				service.Insert(Model.Objective);
				service.SubmitChanges();
				MessageBox.Show("The lab objective was successfully added to the database.",
					"Information", MessageBoxButton.OK, MessageBoxImage.Information);

				// The added event carries the objective under NewLabObjective and is dispatched
				// before the ScBackToLabObjectives event.
				var evt = new Event("ScDrillLabObjectiveAdded");
				evt.Attributes["NewLabObjective"] = Model.Objective;
				EventDispatcher.DispatchEvent(evt);
				EventDispatcher.DispatchEvent(new Event("ScBackToLabObjectives"));
			}
			else
			{
				var popup = new ValidationErrors(Model);
				popup.DisplayPopup();
			}
		}

		void HandleCancel(object parameter)
		{
			EventDispatcher.DispatchEvent(new Event("ScBackToLabObjectives"));
		}

		public override void Dispose()
		{
			// Nulling uow makes a second Dispose call skip it instead of disposing it twice.
			if (uow != null)
			{
				uow.Dispose();
				uow = null;
			}
			base.Dispose();
		}
	}
}

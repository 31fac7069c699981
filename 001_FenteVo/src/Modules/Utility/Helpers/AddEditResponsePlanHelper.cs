/*
 * Drives the add/edit response plan screen for the utility held in Model.SelectedUtility, reading
 * and writing plans through a UtilityService built on a unit of work that this helper owns. The
 * constructor loads SOP plans, and the two select-type commands reload Model.ResponsePlans with
 * SOP or CMP plans. Adding validates first, then rejects a duplicate title before inserting. Both
 * save paths and cancel end by dispatching an event that swaps the main content back to a
 * ResponsePlan view.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.Utility.Services;
using FenteVo.Modules.Utility.Views;
using FenteVo.Modules.Utility.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;

namespace FenteVo.Modules.Utility.Helpers
{
	class AddEditResponsePlanHelper : BaseViewHelper<IAddEditResponsePlan,UtilityProfilesModel>,IDisposable
	{
		#region Properties

		public ICommand SOPSelectType { get; set; }
		public ICommand CMPSelectType { get; set; }
		public ICommand Save { get; set; }
		public ICommand Cancel { get; set; }
		public ICommand AddSaveClicked { get; set; }
		public ICommand AddCancelClicked { get; set; }

		/// <summary>
		/// Shared by service for all reads and writes; released in Dispose.
		/// </summary>
		private ModelUnitOfWork uow;
		private IUtilityService service;
		private IAddEditResponsePlan view;
		#endregion

		#region Contructors

		public AddEditResponsePlanHelper(IAddEditResponsePlan view, UtilityProfilesModel model)
			: base(view, model)
		{
			uow=UnitOfWorkFactory.CreateUnitOfWork();
			service = new UtilityService(uow);
			this.view = view;

			Model.ResponsePlans = service.GetResponsePlans(ResponsePlanType.Sop, model.SelectedUtility.Id);
			SOPSelectType = new ActionCommand(HandleSOPSelectType);
			CMPSelectType = new ActionCommand(HandleCMPSelectType);

		}

		private void HandleSOPSelectType(object param)
		{
			// Clearing and re-adding keeps the same collection object, so existing references to
			// it see the new items.
			Model.ResponsePlans.Clear();

			var data = service.GetResponsePlans(ResponsePlanType.Sop, Model.SelectedUtility.Id);

			foreach (var plan in data)
			{
				Model.ResponsePlans.Add(plan);
			}
		}

		private void HandleCMPSelectType(object param)
		{
			Model.ResponsePlans.Clear();

			var data = service.GetResponsePlans(ResponsePlanType.Cmp, Model.SelectedUtility.Id);

			foreach (var plan in data)
			{
				Model.ResponsePlans.Add(plan);
			}
		}
		#endregion

		public void UpdateResponsePlanTitle(PritavikResponsePlan plan, string newTitle)
		{
			// The tracked copy is loaded by Id and only title and description are copied from
			// plan, so any other edits on plan are not saved.
			var updatePlan = service.Find<PritavikResponsePlan, int>(plan.Id);
			
			updatePlan.PlanTitle = newTitle;
			updatePlan.PlanDescription = plan.PlanDescription;
			service.SubmitChanges();

			MessageBox.Show("Response plan has been updated!", "Information");

			GoToUtilityProfile();
		}

		public void AddResponsePlan(PritavikResponsePlan plan)
		{
			Model.ClearErrors();
			Model.Validate<PritavikResponsePlan, ResponsePlanValidator>(plan);

			if (!Model.HasErrors)
			{
				// The duplicate check uses only the title and the plan type.
				if (!service.ExistsResponsePlan(plan.PlanTitle,plan.ResponsePlanTypeId))
				{
					// The owning utility comes from Model.SelectedUtility, the same utility
					// the plan lists are loaded for.
					plan.UtilityId = Model.SelectedUtility.Id;

					service.Insert(plan);
					service.SubmitChanges();

					MessageBox.Show("Response plan has been saved!", "Information");

					GoToUtilityProfile();
				}
				else
				{
					MessageBox.Show("A Response plan with the name already exists!", "Information");
					
				}
			}
			else
			{
				// On failed validation nothing is saved and the screen stays open.
				var view = new ValidationErrors(Model);
				view.DisplayPopup();
			}
		}

		public void HandleCancel()
		{
			GoToUtilityProfile();
		}

		void GoToUtilityProfile()
		{
			// Each navigation builds a new ResponsePlan view over the same Model.
			var evt = new Event("ReplaceMainContent");
			evt.Attributes["Content"] = new ResponsePlan(Model);

			EventDispatcher.DispatchEvent(evt);
		}
		public override void Dispose()
		{
			// Nulling the field makes a second Dispose call skip the unit of work.
			if (uow != null)
			{
				uow.Dispose();
				uow = null;
			}

			base.Dispose();
		}
	}
}

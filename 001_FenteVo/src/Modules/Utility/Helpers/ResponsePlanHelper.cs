/*
 * Runs the response plan screen for the selected utility. The constructor creates its own unit of
 * work and service, fills the model's response plans for Model.SelectedUtility.Id, and binds each
 * command to a handler. Checking a top-level CMP plan adds its sub plans to
 * Model.CmpResponsePlans, and unchecking it removes them. Checking any plan shows its description
 * through the view. Navigation works by dispatching a "ReplaceMainContent" event that carries a
 * newly built view. GoToExercise rebuilds the exercise screen from the static ApplicationModel
 * fields Exercise, ExerciseType, ExerciseId and SaveStep.
 */
using System;
using System.Windows.Input;
using System.Collections.Generic;
using System.Windows;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.Utility.Models;
using FenteVo.Modules.Utility.Services;
using FenteVo.Modules.Utility.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FenteVo.Source.Validators;
using System.Linq;
using FenteVo.Source.Constants;
using FenteVo.Modules.FunctionalFullScale.Views;
using Exercise = FenteVo.Source.Constants.Exercise;

namespace FenteVo.Modules.Utility.Helpers
{
	class ResponsePlanHelper : BaseViewHelper<IResponsePlan, UtilityProfilesModel>, IDisposable
	{
		private ModelUnitOfWork uow;
		private IUtilityService service;

		public ResponsePlanHelper(IResponsePlan view, UtilityProfilesModel model) : base(view, model)
		{
            // The unit of work must exist before the service is built on it, and the service must
            // exist before LoadResponsePlans uses it. Model.SelectedUtility must already be set by
            // the caller, because its Id is read straight away.
            uow = UnitOfWorkFactory.CreateUnitOfWork();
            service = new UtilityService(uow);

			LoadResponsePlans();

			this.SelectSopResponsePlan = new ActionCommand(HandleSelectSopResponsePlan);
			this.SelectCmpResponsePlan = new ActionCommand(HandleSelectCmpResponsePlan);
			this.ShowSopDescription = new ActionCommand(HandleShowSopDescription);
			this.ShowCmpDescription = new ActionCommand(HandleShowCmpDescription);
			this.AddEditResponsePlan = new ActionCommand(HandleAddEditResponsePlan);
			this.Home = new ActionCommand(HandleHome);
			this.Save = new ActionCommand(HandleSave);
			this.Back = new ActionCommand(HandleBack);
			// Next runs the same handler as Home, so both commands behave the same way.
			this.Next = new ActionCommand(HandleHome);
			this.BackToExercise = new ActionCommand(HandleBackToExercise);
		}

		private void LoadResponsePlans()
		{
			this.service.PopulateResponsePlans(Model, Model.SelectedUtility.Id);
		}

		/// <summary>
		/// The view shows the checked plan's description, and is passed null when the plan is
		/// unchecked.
		/// </summary>
		private void HandleSelectSopResponsePlan(object param)
		{
			var plan = (PritavikResponsePlan)param;
			if (plan.IsChecked)
				View.UpdateSopResponsePlan(plan.PlanDescription);
			else
				View.UpdateSopResponsePlan(null);

		}

		private void HandleSelectCmpResponsePlan(object param)
		{
			var plan = (PritavikResponsePlan)param;
			if (plan.IsChecked)
				View.UpdateCmpResponsePlan(plan.PlanDescription);
			else
				View.UpdateCmpResponsePlan(null);

			// Only top-level plans expand or collapse; a sub plan has a parent id and only updates
			// the description. After Dispose has set uow to null, a check falls through to the
			// removal branch and adds nothing.
			if (plan.ParentResponsePlanId == null)
			{
				if (plan.IsChecked && this.uow != null)
				{
					// get the index in collection
					var index = Model.CmpResponsePlans.IndexOf(plan);

					// get the sub response plans
					var subPlans = service.GetSubResponsePlans(plan.Id);

					// insert into the collection
					foreach (var subPlan in subPlans)
					{
						// Every sub plan goes in at index + 1, directly after its parent, so each
						// one pushes the earlier ones down. Example: with the parent at 2 and sub
						// plans A, B returned, the list ends as parent, B, A at indexes 2, 3, 4.
						Model.CmpResponsePlans.Insert(index + 1, subPlan);
					}
				}
				else
				{
					// The matching sub plans are copied with ToList first, because removing items
					// from the collection while enumerating it would throw.
					var plans = Model.CmpResponsePlans.Where(x => x.ParentResponsePlanId == plan.Id).ToList();
					foreach (var subPlan in plans)
					{
						Model.CmpResponsePlans.Remove(subPlan);
					}
				}
			}
		}

		private void HandleShowSopDescription(object param)
		{
			var plan = (PritavikResponsePlan)param;
			View.UpdateSopResponsePlan(plan.PlanDescription);
		}

		private void HandleShowCmpDescription(object param)
		{
			var plan = (PritavikResponsePlan)param;
			View.UpdateCmpResponsePlan(plan.PlanDescription);
		}
		
		private void HandleAddEditResponsePlan(object param)
		{
			// Yes saves and then navigates, and No navigates without saving. Cancel, or closing
			// the dialog, matches neither branch and leaves the screen unchanged.
			var result = MessageBox.Show("Your response plans may not be saved. Do you want to save it before proceeding?", "Question", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
			if (result == MessageBoxResult.No)
			{
				this.GoToAddEditResponsePlan();
			}
			else if (result == MessageBoxResult.Yes)
			{
				HandleSave(null);
				this.GoToAddEditResponsePlan();
			}
		}

		private void HandleHome(object param)
		{
			// The flag is cleared before the plan check, so it is reset even when navigation is
			// then blocked.
			ApplicationModel.FromExercise = false;

			// The count comes from the service for the utility's Id, so an empty result stops the
			// user from reaching home.
			var plans = service.GetUtilityResponsePlans(Model.SelectedUtility.Id);
			if (plans.Count == 0)
			{
				MessageBox.Show("Please add response plans to the selected utility before proceeding to the home page.", "Information");
				return;
			}

			var ev = new Event("ReplaceMainContent");
			ev.Attributes["Content"] = new Modules.Home.Views.NewHome();

			EventDispatcher.DispatchEvent(ev);
		}

		private void HandleSave(object param)
		{
			// SaveResponsePlans stages the model's selections, and SubmitChanges then commits them
			// through the shared unit of work. The success message appears only after both calls
			// return.
			this.service.SaveResponsePlans(Model);
			this.service.SubmitChanges();

			MessageBox.Show("The response plans were successfully added to the database! If you have finished selecting your SOP and CMP Response Plans, click on the Home button to build your exercises. Otherwise please complete your SOP and CMP Response plan selections.", "Information");
		}

		private void HandleBack(object param)
		{
			this.GoToUtilityProfile();
		}

		private void GoToAddEditResponsePlan()
		{
			var ev = new Event("ReplaceMainContent");
			ev.Attributes["Content"] = new Modules.Utility.Views.AddEditResponsePlan(Model);

			EventDispatcher.DispatchEvent(ev);
		}

		private void GoToUtilityProfile()
		{
			var ev = new Event("ReplaceMainContent");
			// The profiles view gets a fresh model plus the current utility's Id, which chooses
			// the UtilityProfilesHelper constructor that hides Back and preselects that utility.
			ev.Attributes["Content"] = new Modules.Utility.Views.UtilityProfiles(new UtilityProfilesModel(), Model.SelectedUtility.Id);

			EventDispatcher.DispatchEvent(ev);
		}

		private void HandleBackToExercise(object param)
		{
			var result = MessageBox.Show("Your response plans may not be saved. Do you want to save it before proceeding?", "Question", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
			if (result == MessageBoxResult.No)
			{
				this.GoToExercise();
			}
			else if (result == MessageBoxResult.Yes)
			{
				HandleSave(null);
				this.GoToExercise();
			}
		}


		public ICommand AddEditResponsePlan { get; set; }
		public ICommand SelectSopResponsePlan { get; set; }
		public ICommand SelectCmpResponsePlan { get; set; }
		public ICommand ShowSopDescription { get; set; }
		public ICommand ShowCmpDescription { get; set; }
		public ICommand Home { get; set; }
		public ICommand Save { get; set; }
		public ICommand Back { get; set; }
		public ICommand Next { get; set; }
		public ICommand BackToExercise { get; set; }

		/// <summary>
		/// A read-only pass-through to the static flag, so the view can bind to it; HandleHome and
		/// GoToExercise both reset the flag.
		/// </summary>
		public bool FromExercise
		{
			get { return ApplicationModel.FromExercise; }
		}

		public override void Dispose()
		{
            // Setting uow to null stops a second Dispose from disposing it again. It also blocks
            // sub-plan loading in HandleSelectCmpResponsePlan.
            if (uow != null)
            {
                uow.Dispose();
                uow = null;
            }
			base.Dispose();
		}

		/// <summary>
		/// The flag is cleared first, and nothing is dispatched unless ApplicationModel.Exercise is
		/// greater than zero. Within each exercise category, ExerciseType chooses the view, which
		/// is built with ExerciseId and SaveStep. If no type matches, the event is still dispatched
		/// but has no Content attribute.
		/// </summary>
		private void GoToExercise()
		{
			ApplicationModel.FromExercise = false;

			if (ApplicationModel.Exercise > 0)
			{
				if (ApplicationModel.Exercise == Exercise.Drill)
				{
					var ev = new Event("ReplaceMainContent");

					if (ApplicationModel.ExerciseType == ExerciseType.EsmDrill)
						ev.Attributes["Content"] = new Modules.Drills.Views.EsmDrill(ApplicationModel.ExerciseId, ApplicationModel.SaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.ScDrill)
						ev.Attributes["Content"] = new Modules.Drills.Views.ScDrill(ApplicationModel.ExerciseId, ApplicationModel.SaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.CcsDrill)
						ev.Attributes["Content"] = new Modules.Drills.Views.CcsDrill(ApplicationModel.ExerciseId, ApplicationModel.SaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.PhsDrill)
						ev.Attributes["Content"] = new Modules.Drills.Views.PhsDrill(ApplicationModel.ExerciseId, ApplicationModel.SaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.WqmDrill)
						ev.Attributes["Content"] = new Modules.Drills.Views.WqmDrill(ApplicationModel.ExerciseId, ApplicationModel.SaveStep);

					EventDispatcher.DispatchEvent(ev);
				}

				else if (ApplicationModel.Exercise == Exercise.FullScaleFunctional)
				{
					var ev = new Event("ReplaceMainContent");
					ev.Attributes["Content"] = new Modules.FunctionalFullScale.Views.Ffs(ApplicationModel.ExerciseId, ApplicationModel.SaveStep);

					EventDispatcher.DispatchEvent(ev);
				}

				else if (ApplicationModel.Exercise == Exercise.Workshop)
				{
					// The id and save step are copied into locals before the view is built, and
					// each workshop view constructor receives those copies.
					int exerciseId = ApplicationModel.ExerciseId;
					int exSaveStep = ApplicationModel.SaveStep;
                    ApplicationModel.SaveStep = exSaveStep;

					var ev = new Event("ReplaceMainContent");

					if (ApplicationModel.ExerciseType == ExerciseType.CmpWorkshop)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.CmpWorkshop(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.IcsWorkshop)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.IcsWorkshop(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.RpiWorkshop)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.RpiWorkshop(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.TldWorkshop)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.TldWorkshop(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.OsWorkshop)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.OsWorkshop(exerciseId, exSaveStep);

					EventDispatcher.DispatchEvent(ev);
				}

				else if (ApplicationModel.Exercise == Exercise.Seminar)
				{
					int exerciseId = ApplicationModel.ExerciseId;
					int exSaveStep = ApplicationModel.SaveStep;

					var ev = new Event("ReplaceMainContent");

					if (ApplicationModel.ExerciseType == ExerciseType.RpiSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.RpiSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.PritavikOrientationSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.PritavikOrientationSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.OsSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.OsSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.IcsSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.IcsSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.NimsSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.NimsSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.CmSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.CmSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.PritavikTrainingProgramSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.PritavikTrainingProgramSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.PritavikOutreachSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.PritavikOutreachSeminar(exerciseId, exSaveStep);
					else if (ApplicationModel.ExerciseType == ExerciseType.ScSeminar)
						ev.Attributes["Content"] = new Modules.SeminarWorkshops.Views.ScSeminar(exerciseId, exSaveStep);

					EventDispatcher.DispatchEvent(ev);
				}

				else if (ApplicationModel.Exercise == Exercise.TableTop)
				{
					// The exercise type is read once into etype, and the chain below compares each
					// table-top type against it.
					var etype = ApplicationModel.ExerciseType;
					int tExerciseId = ApplicationModel.ExerciseId;
					int exSaveStep = ApplicationModel.SaveStep;

					var ev = new Event("ReplaceMainContent");

					if (etype == ExerciseType.EsmTtx)
						ev.Attributes["Content"] = new Modules.TableTops.Views.EsmTtx(tExerciseId, exSaveStep);
					else if (etype == ExerciseType.ScTtx)
						ev.Attributes["Content"] = new Modules.TableTops.Views.ScTtx(tExerciseId, exSaveStep);
					else if (etype == ExerciseType.CcsTtx)
						ev.Attributes["Content"] = new Modules.TableTops.Views.CcsTtx(tExerciseId, exSaveStep);
					else if (etype == ExerciseType.PhsTtx)
						ev.Attributes["Content"] = new Modules.TableTops.Views.PhsTtx(tExerciseId, exSaveStep);
					else if (etype == ExerciseType.WqmTtx)
						ev.Attributes["Content"] = new Modules.TableTops.Views.WqmTtx(tExerciseId, exSaveStep);
					else if (etype == ExerciseType.CmpTtx)
						ev.Attributes["Content"] = new Modules.TableTops.Views.CmpTtx(tExerciseId, exSaveStep);

					EventDispatcher.DispatchEvent(ev);
				}
			}
		}
	}
}

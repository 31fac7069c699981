/*
 * Drives the home screen. On construction it opens one unit of work, builds the exercise services
 * on it and wires the screen's commands. It also loads into the model the drills, workshops,
 * functional and full-scale exercises, seminars and tabletops saved for the current utility.
 * Clicking a list entry records it as the selection, and Load and Delete then act on whichever
 * category was selected last. The New buttons open an ExerciseTitle popup, and a handler for the
 * "ExerciseNameAdded" event opens a blank view of the type that event names. Every screen switch
 * dispatches a "ReplaceMainContent" event carrying the new view under "Content", and Dispose
 * releases the unit of work and unsubscribes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.Home.Models;
using FenteVo.Modules.Home.Service;
using FenteVo.Modules.Home.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Modules.SeminarWorkshops.Services;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using Exercise = FenteVo.Source.Constants.Exercise;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Modules.SeminarWorkshops.Views;

namespace FenteVo.Modules.Home.Helpers
{
	/// <summary>
	/// The model holds the loaded lists, the selected records and the SelectedExercise category
	/// flag. The view is only called after a delete, to enable or disable a list.
	/// </summary>
	public class HomeHelper : BaseViewHelper<IHome, HomeModel>
	{
		/// <summary>
		/// One unit of work handed to every service below. It is created here, so this helper owns
		/// it and releases it in Dispose.
		/// </summary>
		private ModelUnitOfWork uow;
		private IHomeService service;
		/// <summary>
		/// Each of these services is passed to the ExerciseTitle popup for its category. swService
		/// and workShopService are two separate SwService instances on the same unit of work.
		/// </summary>
		private IExerciseTitleService ffsService;
		private IExerciseTitleService drillService;
		private IExerciseTitleService swService;
		private IExerciseTitleService workShopService;
		private IExerciseTitleService ttxService;

		public HomeHelper(IHome view, HomeModel model) : base(view, model)
		{
			// Created first because every service constructor below takes it.
			this.uow = UnitOfWorkFactory.CreateUnitOfWork();
			this.service = new HomeService(this.uow);
			this.drillService = new DrillService(this.uow);
			this.swService = new SwService(this.uow);
			this.workShopService = new SwService(this.uow);
			this.ttxService = new TtxService(this.uow);
			this.ffsService = new FfsService(this.uow);

			// Each command forwards its parameter to the matching handler. The *Selected commands
			// carry the clicked record as that parameter.
			this.Drills = new ActionCommand(this.HandleDrills);
			this.FullScale = new ActionCommand(this.HandleFullScale);
			this.Functional = new ActionCommand(this.HandleFunctional);
			this.Workshops = new ActionCommand(this.HandleWorkshops);
			this.TableTops = new ActionCommand(this.HandleTableTops);
			this.Overview = new ActionCommand(this.HandleOverview);
			this.Seminars = new ActionCommand(this.HandleSeminars);
			this.DrillSelected = new ActionCommand(this.HandleDrillSelected);
			this.SeminarSelected = new ActionCommand(this.HandleSeminarSelected);
			this.TableTopSelected = new ActionCommand(this.HandleTableTopSelected);
			this.FfsSelected = new ActionCommand(this.HandleFfsSelected);
			this.FfsScaleSelected = new ActionCommand(this.HandleFfsScaleSelected);
			this.WorkshopSelected = new ActionCommand(this.HandleWorkshopSelected);
			this.LoadSelectedExercise = new ActionCommand(this.HandleLoadSelectedExercise);
			this.DeleteSelectedExercise = new ActionCommand(this.HandleDeleteSelectedExercise);

			// ApplicationModel.Utility must be set before this helper is built. Its Id filters
			// every list loaded below, so a null utility makes the constructor throw at the first
			// load.
			this.Model.SelectedUtility = ApplicationModel.Utility;
			this.Model.Drills = this.service.GetDrills(this.Model.SelectedUtility.Id);
			this.Model.Workshops = this.service.GetWorkshops(this.Model.SelectedUtility.Id);
			this.Model.Ffss = this.service.GetFfss(this.Model.SelectedUtility.Id);
			this.Model.FfsScales = this.service.GetFfsScales(this.Model.SelectedUtility.Id);
			this.Model.Seminars = this.service.GetSeminars(this.Model.SelectedUtility.Id);
			this.Model.TableTops = this.service.GetTtxs(this.Model.SelectedUtility.Id);
			
			// Subscribes for the lifetime of the helper. Dispose removes the same handler, so a
			// helper that is never disposed keeps receiving the event.
			EventDispatcher.AddEventHandler("ExerciseNameAdded", this.HandleExcerciseTitleAdded);
		}

		/// <summary>
		/// Replaces the main area with a new Overview view, passing true to its constructor.
		/// </summary>
		private void HandleOverview(object parameter)
		{
			var replaceMainContent = new Event("ReplaceMainContent");
			replaceMainContent.Attributes.Add("Content", new Overview(true));
			EventDispatcher.DispatchEvent(replaceMainContent);
		}
		/// <summary>
		/// Each selection handler casts the parameter to its list's record type; any other type
		/// throws InvalidCastException. It stores the record and sets SelectedExercise. Only the
		/// latest call decides which Selected* property Load and Delete read, and older selections
		/// in other lists stay set but are ignored.
		/// </summary>
		private void HandleDrillSelected(object parameter)
		{
			var drill = (PritavikDrill) parameter;
			this.Model.SelectedDrill = drill;
			this.Model.SelectedExercise = Exercise.Drill;
		}
		private void HandleSeminarSelected(object parameter)
		{
			var sw = (PritavikSw) parameter;
			this.Model.SelectedSeminar = sw;
			this.Model.SelectedExercise = Exercise.Seminar;
		}
		private void HandleTableTopSelected(object parameter)
		{
			var ttx = (PritavikTtx) parameter;
			this.Model.SelectedTableTop = ttx;
			this.Model.SelectedExercise = Exercise.TableTop;
		}
		/// <summary>
		/// Both FFS lists share the FullScaleFunctional category. The global
		/// ApplicationModel.ExerciseType set here is what later tells Load and Delete to use
		/// SelectedFfs rather than SelectedFfsScale.
		/// </summary>
		private void HandleFfsSelected(object parameter)
		{
			var ffs = (PritavikFfs) parameter;
			this.Model.SelectedFfs = ffs;
			this.Model.SelectedExercise = Exercise.FullScaleFunctional;
			ApplicationModel.ExerciseType = ExerciseType.Functional;
		}
		/// <summary>
		/// Mirrors HandleFfsSelected for the full-scale list and marks ExerciseType.FullScale. Any
		/// other code that changes ApplicationModel.ExerciseType before Load changes which record
		/// is used.
		/// </summary>
		private void HandleFfsScaleSelected(object parameter)
		{
			var ffs = (PritavikFfs) parameter;
			this.Model.SelectedFfsScale = ffs;
			this.Model.SelectedExercise = Exercise.FullScaleFunctional;
			ApplicationModel.ExerciseType = ExerciseType.FullScale;
		}
		private void HandleWorkshopSelected(object parameter)
		{
			var sw = (PritavikSw) parameter;
			this.Model.SelectedWorkshop = sw;
			this.Model.SelectedExercise = Exercise.Workshop; 
		}
		/// <summary>
		/// Each New handler sets ApplicationModel.Exercise first, because GetExerciseTypies looks
		/// the choices up by it. The popup then gets that category's service and the type list.
		/// </summary>
		private void HandleDrills(object parameter)
		{
			ApplicationModel.Exercise = Exercise.Drill;
			var exerciseTypes = this.service.GetExerciseTypies(ApplicationModel.Exercise);
			IPopup popup = new ExerciseTitle(this.drillService, exerciseTypes);
			popup.DisplayPopup();
		}
		private void HandleFullScale(object parameter)
		{
			ApplicationModel.Exercise = Exercise.FullScaleFunctional;
			// Keeps only the exercise type whose Id is 11, so the popup offers a single choice.
			// HandleFunctional does the same with Id 12, and both use ffsService.
			var exerciseTypes =this.service.GetExerciseTypies(ApplicationModel.Exercise).Where(x => x.Id == 11).ToList();
			IPopup popup = new ExerciseTitle(this.ffsService, exerciseTypes);
			popup.DisplayPopup();
		}
		private void HandleFunctional(object parameter)
		{
			ApplicationModel.Exercise = Exercise.FullScaleFunctional;
			var exerciseTypes = this.service.GetExerciseTypies(ApplicationModel.Exercise).Where(x => x.Id == 12).ToList();
			IPopup popup = new ExerciseTitle(this.ffsService, exerciseTypes);
			popup.DisplayPopup();
		}
		private void HandleWorkshops(object parameter)
		{
			ApplicationModel.Exercise = Exercise.Workshop;
			var exerciseTypes = this.service.GetExerciseTypies(ApplicationModel.Exercise);
			// Workshops go through workShopService, while seminars below use swService.
			IPopup popup = new ExerciseTitle(this.workShopService, exerciseTypes);
			popup.DisplayPopup();
		}
		private void HandleSeminars(object parameter)
		{
			ApplicationModel.Exercise = Exercise.Seminar;
			var exerciseTypes = this.service.GetExerciseTypies(ApplicationModel.Exercise);
			IPopup popup = new ExerciseTitle(this.swService, exerciseTypes);
			popup.DisplayPopup();
		}
		private void HandleTableTops(object parameter)
		{
			ApplicationModel.Exercise = Exercise.TableTop;
				
			// Only types with at least one objective are offered. A type whose PritavikObjectives
			// is empty never reaches the popup.
			var exerciseTypes = this.service.GetExerciseTypies(ApplicationModel.Exercise).Where(x => x.PritavikObjectives.Count > 0).ToList(); 
			IPopup popup = new ExerciseTitle(this.ttxService, exerciseTypes);
			popup.DisplayPopup();
		}
		/// <summary>
		/// Reopens the selected saved exercise where it left off. Each branch copies title, type
		/// and category into ApplicationModel and keeps the saved step in SaveStep. It then builds
		/// the view matching the record's type from its Id and step and dispatches it. With nothing
		/// selected only a warning is shown.
		/// </summary>
		private void HandleLoadSelectedExercise(object parameter)
		{
			if (this.Model.SelectedExercise != Exercise.None)
			{
				if (this.Model.SelectedExercise == Exercise.Drill)
				{
					ApplicationModel.ExerciseTitle = this.Model.SelectedDrill.Title;
					// ExerciseTypeId is cast straight to the enum, so the stored number must equal
					// an ExerciseType value for the checks below to pick a view.
					ApplicationModel.ExerciseType = (ExerciseType)this.Model.SelectedDrill.ExerciseTypeId;
					ApplicationModel.Exercise = Exercise.Drill;
					var exerciseType = (ExerciseType)this.Model.SelectedDrill.ExerciseTypeId;
					var id = this.Model.SelectedDrill.Id;
					var step = this.Model.SelectedDrill.DrillStep;
					ApplicationModel.SaveStep = step;
					var replaceMainContent = new Event("ReplaceMainContent");
					// If the type is none of these five drill types, the event is still dispatched
					// below but without a Content attribute.
					if (exerciseType == ExerciseType.EsmDrill)
					{
						replaceMainContent.Attributes.Add("Content", new EsmDrill(id, step));
					}
					else if (exerciseType == ExerciseType.ScDrill)
					{
						replaceMainContent.Attributes.Add("Content", new ScDrill(id, step));
					}
					else if (exerciseType == ExerciseType.CcsDrill)
					{
						replaceMainContent.Attributes.Add("Content", new CcsDrill(id, step));
					}
					else if (exerciseType == ExerciseType.PhsDrill)
					{
						replaceMainContent.Attributes.Add("Content", new PhsDrill(id, step));
					}
					else if (exerciseType == ExerciseType.WqmDrill)
					{
						replaceMainContent.Attributes.Add("Content", new WqmDrill(id, step));
					}
					EventDispatcher.DispatchEvent(replaceMainContent);
                    
				}else if (this.Model.SelectedExercise == Exercise.FullScaleFunctional)
				{
					// The record loaded depends on the global ExerciseType left by the last FFS
					// selection handler. Each branch returns after dispatching. If ExerciseType is
					// neither Functional nor FullScale, nothing is loaded and no warning appears.
					if (ApplicationModel.ExerciseType == ExerciseType.Functional)
					{
						ApplicationModel.ExerciseTitle = this.Model.SelectedFfs.FfsTitle;
						// Overwrites ExerciseType with the record's own type, so the value that
						// chose this branch is replaced once the exercise opens.
						ApplicationModel.ExerciseType = (ExerciseType) this.Model.SelectedFfs.ExerciseTypeId;
						ApplicationModel.Exercise = Exercise.FullScaleFunctional;
						var exerciseType = (ExerciseType) this.Model.SelectedFfs.ExerciseTypeId;
						var id = this.Model.SelectedFfs.Id;
						var step = this.Model.SelectedFfs.FfsStep;
						ApplicationModel.SaveStep = step;
						var replaceMainContent = new Event("ReplaceMainContent");
						// Functional and full-scale exercises both open the Ffs view; only the
						// record supplying id and step differs.
						replaceMainContent.Attributes.Add("Content",new Ffs(id, step));
						EventDispatcher.DispatchEvent(replaceMainContent);
						return;
					}
					if (ApplicationModel.ExerciseType == ExerciseType.FullScale)
					{
						ApplicationModel.ExerciseTitle = this.Model.SelectedFfsScale.FfsTitle;
						ApplicationModel.ExerciseType = (ExerciseType) this.Model.SelectedFfsScale.ExerciseTypeId;
						ApplicationModel.Exercise = Exercise.FullScaleFunctional;
						var exerciseType = (ExerciseType) this.Model.SelectedFfsScale.ExerciseTypeId;
						var id = this.Model.SelectedFfsScale.Id;
						var step = this.Model.SelectedFfsScale.FfsStep;
						ApplicationModel.SaveStep = step;
						var replaceMainContent = new Event("ReplaceMainContent");
						replaceMainContent.Attributes.Add("Content",new Ffs(id, step));
						EventDispatcher.DispatchEvent(replaceMainContent);
						return;
					}
				}else if (this.Model.SelectedExercise == Exercise.Workshop)
				{
					// Workshops compute the type once and reuse it for ApplicationModel and for
					// the view choice. A type outside the five workshop types dispatches an event
					// with no Content.
					var exerciseType = (ExerciseType)this.Model.SelectedWorkshop.ExerciseTypeId;
					ApplicationModel.ExerciseTitle = this.Model.SelectedWorkshop.SwTitle;
					ApplicationModel.ExerciseType = exerciseType;
					ApplicationModel.Exercise = Exercise.Workshop;
					var id = this.Model.SelectedWorkshop.Id;
					var step = this.Model.SelectedWorkshop.SwStep;
					ApplicationModel.SaveStep = step;
					var replaceMainContent = new Event("ReplaceMainContent");
					if (exerciseType == ExerciseType.CmpWorkshop)
					{
						replaceMainContent.Attributes.Add("Content", new CmpWorkshop(id, step));
					}
					else if (exerciseType == ExerciseType.IcsWorkshop)
					{
						replaceMainContent.Attributes.Add("Content", new IcsWorkshop(id, step));
					}
					else if (exerciseType == ExerciseType.RpiWorkshop)
					{
						replaceMainContent.Attributes.Add("Content", new RpiWorkshop(id, step));
					}
					else if (exerciseType == ExerciseType.TldWorkshop)
					{
						replaceMainContent.Attributes.Add("Content", new TldWorkshop(id, step));
					}
					else if (exerciseType == ExerciseType.OsWorkshop)
					{
						replaceMainContent.Attributes.Add("Content", new OsWorkshop(id, step));
					}
					EventDispatcher.DispatchEvent(replaceMainContent);
				}else if (this.Model.SelectedExercise == Exercise.Seminar)
				{
					// Nine seminar types map to nine views, tested in turn. Any other type leaves
					// the event without Content.
					var exerciseType = (ExerciseType)this.Model.SelectedSeminar.ExerciseTypeId;
					ApplicationModel.ExerciseTitle = this.Model.SelectedSeminar.SwTitle;
					ApplicationModel.ExerciseType = exerciseType;
					ApplicationModel.Exercise = Exercise.Seminar;
					var id = this.Model.SelectedSeminar.Id;
					var step = this.Model.SelectedSeminar.SwStep;
					ApplicationModel.SaveStep = step;
					var replaceMainContent = new Event("ReplaceMainContent");

					if (exerciseType == ExerciseType.RpiSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new RpiSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.PritavikOrientationSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new PritavikOrientationSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.OsSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new OsSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.IcsSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new IcsSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.NimsSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new NimsSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.CmSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new CmSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.PritavikTrainingProgramSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new PritavikTrainingProgramSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.PritavikOutreachSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new PritavikOutreachSeminar(id, step));
					}
					else if (exerciseType == ExerciseType.ScSeminar)
					{
						replaceMainContent.Attributes.Add("Content", new ScSeminar(id, step));
					}
					EventDispatcher.DispatchEvent(replaceMainContent);
				}else if (this.Model.SelectedExercise == Exercise.TableTop)
				{
					ApplicationModel.ExerciseTitle = this.Model.SelectedTableTop.Title;
					ApplicationModel.ExerciseType = (ExerciseType)this.Model.SelectedTableTop.ExerciseTypeId;
					ApplicationModel.Exercise = Exercise.TableTop;
					var exerciseType = (ExerciseType)this.Model.SelectedTableTop.ExerciseTypeId;
					var id = this.Model.SelectedTableTop.Id;
					// TtxStep is nullable here, and .Value throws InvalidOperationException when a
					// tabletop has no saved step.
					var step = this.Model.SelectedTableTop.TtxStep.Value;
					ApplicationModel.SaveStep = step;
					var replaceMainContent = new Event("ReplaceMainContent");
					
					if (exerciseType == ExerciseType.EsmTtx)
					{
						replaceMainContent.Attributes.Add("Content", new EsmTtx(id, step));
					}
					else if (exerciseType == ExerciseType.ScTtx)
					{
						replaceMainContent.Attributes.Add("Content", new ScTtx(id, step));
					}
					else if (exerciseType == ExerciseType.CcsTtx)
					{
						replaceMainContent.Attributes.Add("Content", new CcsTtx(id, step));
					}
					else if (exerciseType == ExerciseType.PhsTtx)
					{
						replaceMainContent.Attributes.Add("Content", new PhsTtx(id, step));
					}
					else if (exerciseType == ExerciseType.WqmTtx)
					{
						replaceMainContent.Attributes.Add("Content", new WqmTtx(id, step));
					}
					else if (exerciseType == ExerciseType.CmpTtx)
					{
						replaceMainContent.Attributes.Add("Content", new CmpTtx(id, step));
					}
					EventDispatcher.DispatchEvent(replaceMainContent);
				}
			}
			else
			{
				// Reached only when no list entry has been selected, or the last selection was
				// cleared by a delete.
				MessageBox.Show("Please select an exercise to load.", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
			}
		}
		/// <summary>
		/// Asks for confirmation, then deletes the record of the selected category by Id and
		/// commits with SubmitChanges. It removes that same object from its model list and resets
		/// SelectedExercise to None, so a second Delete warns instead of acting again. Answering No
		/// changes nothing.
		/// </summary>
		private void HandleDeleteSelectedExercise(object parameter)
		{
			if (this.Model.SelectedExercise == Exercise.None)
			{
				MessageBox.Show("Please select an exercise to delete.", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
				return;
			}
			var result = MessageBox.Show("Are you sure you want to delete this execise?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question);
			if (result == MessageBoxResult.Yes)
			{
				if (this.Model.SelectedExercise == Exercise.Drill)
				{
					// Delete and commit come before the list removal, so if either throws, the
					// record stays in the list and stays selected.
					this.service.DeleteDrill(this.Model.SelectedDrill.Id);
					this.service.SubmitChanges();
					this.Model.Drills.Remove(this.Model.SelectedDrill);
					// Tells the view whether the drill list still has entries. For example,
					// deleting the only drill leaves Count at 0 and passes false.
					this.View.EnableDisableDrills(this.Model.Drills.Count > 0);
					this.Model.SelectedExercise = Exercise.None;
				}else if (this.Model.SelectedExercise == Exercise.Seminar)
				{
					this.service.DeleteSeminar(this.Model.SelectedSeminar.Id);
					this.service.SubmitChanges();
					this.Model.Seminars.Remove(this.Model.SelectedSeminar);
					this.View.EnableDisableSeminars(this.Model.Seminars.Count > 0);
					this.Model.SelectedExercise = Exercise.None;
				}else if (this.Model.SelectedExercise == Exercise.Workshop)
				{
					this.service.DeleteWorkshop(this.Model.SelectedWorkshop.Id);
					this.service.SubmitChanges();
					this.Model.Workshops.Remove(this.Model.SelectedWorkshop);
					this.View.EnableDisableWorkshops(this.Model.Workshops.Count > 0);
					this.Model.SelectedExercise = Exercise.None;
				}else if (this.Model.SelectedExercise == Exercise.FullScaleFunctional)
				{
					// Any ExerciseType other than Functional takes the full-scale branch. Both
					// lists are deleted through DeleteFfs, and only the record and list used
					// differ.
					if (ApplicationModel.ExerciseType == ExerciseType.Functional)
					{
						this.service.DeleteFfs(this.Model.SelectedFfs.Id);
						this.service.SubmitChanges();
						this.Model.Ffss.Remove(this.Model.SelectedFfs);
					}
					else
					{
                        this.service.DeleteFfs(this.Model.SelectedFfsScale.Id);
						this.service.SubmitChanges();
						this.Model.FfsScales.Remove(this.Model.SelectedFfsScale);
					}
					this.Model.SelectedExercise = Exercise.None;
				}else if (this.Model.SelectedExercise == Exercise.TableTop)
				{
					this.service.DeleteTableTop(this.Model.SelectedTableTop.Id);
					this.service.SubmitChanges();
					this.Model.TableTops.Remove(this.Model.SelectedTableTop);
					this.Model.SelectedExercise = Exercise.None;
				}
			}
		}
		/// <summary>
		/// Handles ExerciseNameAdded. It stores the title and type the event carries into
		/// ApplicationModel, then opens a fresh view for that type, built with no id or step. The
		/// attributes must hold a string and an ExerciseType, or the casts throw.
		/// </summary>
		public void HandleExcerciseTitleAdded(Event e)
		{
			ApplicationModel.ExerciseTitle = (string)e.Attributes["ExerciseTitle"];
            ApplicationModel.ExerciseType = (ExerciseType)e.Attributes["ExerciseType"];
            
			var replaceMainContent = new Event("ReplaceMainContent");
			var exerciseType = ApplicationModel.ExerciseType;

			// Checked in order: drills, seminars, workshops, then tabletops. Every type not
			// listed, including both FFS kinds, falls through to a new Ffs view, so unlike Load
			// there is always Content.
			if (exerciseType == ExerciseType.EsmDrill)
			{
				replaceMainContent.Attributes.Add("Content", new EsmDrill());
			}
			else if (exerciseType == ExerciseType.ScDrill)
			{
				replaceMainContent.Attributes.Add("Content",new ScDrill());
			}
			else if (exerciseType == ExerciseType.CcsDrill)
			{
				replaceMainContent.Attributes.Add("Content",new CcsDrill());
			}
			else if (exerciseType == ExerciseType.PhsDrill)
			{
				replaceMainContent.Attributes.Add("Content",new PhsDrill());
			}
			else if (exerciseType == ExerciseType.WqmDrill)
			{
				replaceMainContent.Attributes.Add("Content",new WqmDrill());
			}
			else if (exerciseType == ExerciseType.RpiSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new RpiSeminar());
			}
			else if (exerciseType == ExerciseType.PritavikOrientationSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new PritavikOrientationSeminar());
			}
			else if (exerciseType == ExerciseType.OsSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new OsSeminar());
			}
			else if (exerciseType == ExerciseType.IcsSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new IcsSeminar());
			}
			else if (exerciseType == ExerciseType.NimsSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new NimsSeminar());
			}
			else if (exerciseType == ExerciseType.CmSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new CmSeminar());
			}
			else if (exerciseType == ExerciseType.PritavikTrainingProgramSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new PritavikTrainingProgramSeminar());
			}
			else if (exerciseType == ExerciseType.PritavikOutreachSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new PritavikOutreachSeminar());
			}
			else if (exerciseType == ExerciseType.ScSeminar)
			{
				replaceMainContent.Attributes.Add("Content",new ScSeminar());
			}
			else if (exerciseType == ExerciseType.CmpWorkshop)
			{
				replaceMainContent.Attributes.Add("Content",new CmpWorkshop());
			}
			else if (exerciseType == ExerciseType.IcsWorkshop)
			{
				replaceMainContent.Attributes.Add("Content",new IcsWorkshop());
			}
			else if (exerciseType == ExerciseType.RpiWorkshop)
			{
				replaceMainContent.Attributes.Add("Content",new RpiWorkshop());
			}
			else if (exerciseType == ExerciseType.TldWorkshop)
			{
				replaceMainContent.Attributes.Add("Content",new TldWorkshop());
			}
			else if (exerciseType == ExerciseType.OsWorkshop)
			{
				replaceMainContent.Attributes.Add("Content",new OsWorkshop());
			}
			else if (exerciseType == ExerciseType.EsmTtx)
			{
				replaceMainContent.Attributes.Add("Content",new EsmTtx());
			}
			else if (exerciseType == ExerciseType.ScTtx)
			{
				replaceMainContent.Attributes.Add("Content",new ScTtx());
			}
			else if (exerciseType == ExerciseType.CcsTtx)
			{
				replaceMainContent.Attributes.Add("Content",new CcsTtx());
			}
			else if (exerciseType == ExerciseType.PhsTtx)
			{
				replaceMainContent.Attributes.Add("Content",new PhsTtx());
			}
			else if (exerciseType == ExerciseType.WqmTtx)
			{
				replaceMainContent.Attributes.Add("Content",new WqmTtx());
			}
			else if (exerciseType == ExerciseType.CmpTtx)
			{
				replaceMainContent.Attributes.Add("Content",new CmpTtx());
			}
			else
			{
                replaceMainContent.Attributes.Add("Content", new Ffs());
			}
			EventDispatcher.DispatchEvent(replaceMainContent);
		}

		/// <summary>
		/// Bound by the view; each is assigned once in the constructor to its handler above.
		/// </summary>
		public ICommand Drills { get; set; }
		public ICommand FullScale { get; set; }
		public ICommand Functional { get; set; }
		public ICommand Workshops { get; set; }
		public ICommand TableTops { get; set; }
		public ICommand Overview { get; set; }
		public ICommand Seminars { get; set; }
		public ICommand DrillSelected { get; set; }
		public ICommand SeminarSelected { get; set; }
		public ICommand TableTopSelected { get; set; }
		public ICommand FfsSelected { get; set; }
		public ICommand FfsScaleSelected { get; set; }
		public ICommand WorkshopSelected { get; set; }

		/// <summary>
		/// Load and Delete carry no meaningful parameter; they act on the model's current
		/// selection.
		/// </summary>
		public ICommand LoadSelectedExercise { get; set; }
		public ICommand DeleteSelectedExercise { get; set; }

		/// <summary>
		/// The null check and reset let a later call skip the already-released unit of work. The
		/// handler removal and base Dispose run again on every call.
		/// </summary>
		public override void Dispose()
		{
			if (this.uow != null)
			{
				this.uow.Dispose();
				this.uow = null;
			}
			EventDispatcher.RemoveEventHandler("ExerciseNameAdded", this.HandleExcerciseTitleAdded);
			base.Dispose();
		}
	}
}

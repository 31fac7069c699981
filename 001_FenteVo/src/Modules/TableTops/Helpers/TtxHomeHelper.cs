/*
 * Runs the table-top home screen. It exposes commands that each open an exercise-title popup for
 * one ExerciseType. The popups use a TtxService built on this helper's unit of work. When an
 * "ExerciseNameAdded" event arrives, the helper records the chosen type and title in
 * ApplicationModel and asks the shell, via a "ReplaceMainContent" event, to show the matching
 * exercise view. The Home command sends the same event with the home view. Dispose must be called
 * to release the unit of work and stop handling the event.
 */
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Events;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using System.Windows.Input;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class TtxHomeHelper : BaseViewHelper<ITtxHome, TtxModel>
    {
        /// <summary>
        /// This unit of work is created once per helper and shared with the service. Dispose
        /// disposes it and sets it to null.
        /// </summary>
        private ModelUnitOfWork uow;

        private IExerciseTitleService service;

        public TtxHomeHelper(ITtxHome view) : base(view)
        {
            // The unit of work must exist before TtxService is built, because the service receives
            // it.
            uow = UnitOfWorkFactory.CreateUnitOfWork();
            service = new TtxService(uow);
            Wqm = new ActionCommand(HandleWqm);
            Ccs = new ActionCommand(HandleCcs);
            Esm = new ActionCommand(HandleEsm);
            Phs = new ActionCommand(HandlePhs);
            Sc = new ActionCommand(HandleSc);
            Cm = new ActionCommand(HandleCm);
            Home = new ActionCommand(HandleHome);

            // Until Dispose removes this subscription, every "ExerciseNameAdded" event reaches
            // this helper.
            EventDispatcher.AddEventHandler("ExerciseNameAdded", HandleExcerciseTitleAdded);
        }

        #region Properties
        public ICommand Wqm { get; set; }
        public ICommand Ccs { get; set; }
        public ICommand Esm { get; set; }
        public ICommand Phs { get; set; }
        public ICommand Sc { get; set; }
        public ICommand Cm { get; set; }
        public ICommand Home { get; set; }
        #endregion

        #region Private Methods
        public void HandleWqm(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.WqmTtx);
        }

        public void HandleCcs(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.CcsTtx);
        }

        public void HandleEsm(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.EsmTtx);
        }

        public void HandlePhs(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.PhsTtx);
        }

        public void HandleSc(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.ScTtx);
        }

        public void HandleCm(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.CmpTtx);
        }

        public void HandleWQM(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.WqmTtx);
        }

        /// <summary>
        /// The popup receives the shared service and the type, so the title the user enters is tied
        /// to that type.
        /// </summary>
        public void DisplayExerciseTitle(ExerciseType type)
        {
            // The exercise screens read the category, as the Home screen sets it.
            ApplicationModel.Exercise = Source.Constants.Exercise.TableTop;
            IPopup exerciseTitlePopup = new ExerciseTitle(service, type);
            exerciseTitlePopup.DisplayPopup();
        }

        public void HandleExcerciseTitleAdded(Event e)
        {
            // Both attributes must be present with these types; a value of another type makes the
            // cast throw before anything is dispatched.
            ApplicationModel.ExerciseType = (ExerciseType)e.Attributes["ExerciseType"];
            ApplicationModel.ExerciseTitle = (string)e.Attributes["ExerciseTitle"];
            
            Event replaceMainContent = new Event("ReplaceMainContent");
            // Each known type maps to its own view, for example the Cm command sends CmpTtx and
            // gets a CmpTtx view. A type matching none of the branches still dispatches the event,
            // but with no Content attribute.
            ExerciseType type = ApplicationModel.ExerciseType;
            if (type == ExerciseType.EsmTtx)
            {
                replaceMainContent.Attributes["Content"] = new EsmTtx();
            }
            else if (type == ExerciseType.ScTtx)
            {
                replaceMainContent.Attributes["Content"] = new ScTtx();
            }
            else if (type == ExerciseType.CcsTtx)
            {
                replaceMainContent.Attributes["Content"] = new CcsTtx();
            }
            else if (type == ExerciseType.PhsTtx)
            {
                replaceMainContent.Attributes["Content"] = new PhsTtx();
            }
            else if (type == ExerciseType.WqmTtx)
            {
                replaceMainContent.Attributes["Content"] = new WqmTtx();
            }
            else if (type == ExerciseType.CmpTtx)
            {
                replaceMainContent.Attributes["Content"] = new CmpTtx();
            }
            EventDispatcher.DispatchEvent(replaceMainContent);
        }

        public void HandleHome(object parameter)
        {
            Event replaceMainContent = new Event("ReplaceMainContent");
            // A new home view is created on each call, not reused.
            replaceMainContent.Attributes["Content"] = new FenteVo.Modules.Home.Views.NewHome();
            EventDispatcher.DispatchEvent(replaceMainContent);
        }

        /// <summary>
        /// The null check means a second Dispose call skips the unit of work, but the handler
        /// removal and base.Dispose still run each time.
        /// </summary>
        public override void Dispose()
        {
            if (uow != null)
            {
                uow.Dispose();
                uow = null;
            }
            EventDispatcher.RemoveEventHandler("ExerciseNameAdded", HandleExcerciseTitleAdded);
            base.Dispose();
        }
        #endregion
    }
}

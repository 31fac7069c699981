/*
 * Drives the drill home screen. Each of the five drill commands records the Drill category and
 * opens the ExerciseTitle popup for its drill type. When ExerciseNameAdded arrives, its type and
 * title are stored in ApplicationModel and the matching drill view replaces the main content. Home
 * returns to the main home screen. The constructor opens a unit of work for the title service and
 * registers the event handler; Dispose releases both, so the helper must be disposed when the
 * screen closes.
 */
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Home.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;


namespace FenteVo.Modules.Drills.Helpers
{
    public class DrillHomeHelper : BaseViewHelper<IDrillHome, EsmDrillModel>
    {
        /// <summary>
        /// Owned by this helper: created in the constructor, shared with the DrillService, and
        /// disposed in Dispose.
        /// </summary>
        private ModelUnitOfWork uow;
        private IExerciseTitleService service;
       

        public DrillHomeHelper(IDrillHome view)
            : base(view)
        {
            this.uow = UnitOfWorkFactory.CreateUnitOfWork();
            this.service = new DrillService(uow);
            this.Wqm = new ActionCommand(HandleWqm);
            this.Ccs = new ActionCommand(HandleCcs);
            this.Esm = new ActionCommand(HandleEsm);
            this.Phs = new ActionCommand(HandlePhs);
            this.Sc = new ActionCommand(HandleSc);
            this.Home = new ActionCommand(HandleHome);

            EventDispatcher.AddEventHandler("ExerciseNameAdded", HandleExcerciseTitleAdded);
        }

        public void HandleWqm(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.WqmDrill);
        }

        public void HandleCcs(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.CcsDrill);
        }

        public void HandleEsm(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.EsmDrill);
        }

        public void HandlePhs(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.PhsDrill);
        }

        public void HandleSc(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.ScDrill);
        }

        public void HandleWQM(object parameter)
        {
            DisplayExerciseTitle(ExerciseType.WqmDrill);
        }

        public void DisplayExerciseTitle(ExerciseType type)
        {
            // The exercise screens read the category, as the Home screen sets it.
            ApplicationModel.Exercise = Source.Constants.Exercise.Drill;
            // The popup receives the drill type. HandleExcerciseTitleAdded reads the type and
            // title back from the ExerciseNameAdded event attributes.
            IPopup popup = new ExerciseTitle(service, type);
            popup.DisplayPopup();
        }

        public void HandleExcerciseTitleAdded(Event e)
        {
            // Both attributes are cast directly, so the event must carry an ExerciseType value and
            // a string title. For example, CcsDrill shows a new CcsDrill view. A type outside the
            // five cases leaves Content unset, but the event is still dispatched.
            ApplicationModel.ExerciseType = (ExerciseType) e.Attributes["ExerciseType"];
            ApplicationModel.ExerciseTitle = (string) e.Attributes["ExerciseTitle"];
            Event newEvent = new Event("ReplaceMainContent");

            switch (ApplicationModel.ExerciseType)
            {
                case ExerciseType.EsmDrill:
                    newEvent.Attributes["Content"] = new EsmDrill();
                    break;

                case ExerciseType.ScDrill:
                    newEvent.Attributes["Content"] = new ScDrill();
                    break;

                case ExerciseType.CcsDrill:
                    newEvent.Attributes["Content"] = new CcsDrill();
                    break;

                case ExerciseType.PhsDrill:
                    newEvent.Attributes["Content"] = new PhsDrill();
                    break;

                case ExerciseType.WqmDrill:
                    newEvent.Attributes["Content"] = new WqmDrill();
                    break;
            }

            EventDispatcher.DispatchEvent(newEvent);
        }

        public void HandleHome(object parameter)
        {
            Event e = new Event("ReplaceMainContent");
            e.Attributes["Content"] = new NewHome();
            EventDispatcher.DispatchEvent(e);
        }

        public override void Dispose()
        {
            // The null check and reset make a second Dispose call skip the unit of work instead of
            // disposing it twice.
            if (uow != null)
            {
                uow.Dispose();
                uow = null;
            }

            EventDispatcher.RemoveEventHandler("ExerciseNameAdded", HandleExcerciseTitleAdded);
            base.Dispose();
        }

        public ICommand Wqm { get; set; }
        public ICommand Ccs { get; set; }
        public ICommand Esm { get; set; }
        public ICommand Phs { get; set; }
        public ICommand Sc { get; set; }
        public ICommand Home { get; set; }
    }
}

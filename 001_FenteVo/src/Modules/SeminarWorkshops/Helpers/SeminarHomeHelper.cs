/*
 * Drives the seminar home screen. A command picks one seminar type, marks the session as a seminar
 * and opens the ExerciseTitle popup for that type. When an ExerciseNameAdded event arrives, the
 * chosen type and title are stored on ApplicationModel, and a matching new seminar view is sent
 * out in a ReplaceMainContent event. A unit of work and the SwService built on it are created once
 * per helper and handed to every popup it opens. The event subscription made in the constructor is
 * undone in Dispose, so the helper has to be disposed when the screen is left.
 */
namespace FenteVo.Modules.SeminarWorkshops.Helpers {
    using System.Windows.Input;
    using FenteVo.Modules.Home.Models;
    using FenteVo.Modules.Shared.Services;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.SeminarWorkshops.Services;
    using FenteVo.Modules.SeminarWorkshops.Views;
    using FenteVo.Source.Constants;
    using FenteVo.Source.Events;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;
    using FenteVo.Source.Utilities;

    public class SeminarHomeHelper : BaseViewHelper<ISeminarHome, HomeModel> {
        /// <summary>
        /// Created once in the constructor, so every popup opened from this screen uses the same
        /// unit of work through the same service.
        /// </summary>
        private ModelUnitOfWork uow;
        private IExerciseTitleService service;
        public ICommand Cm { get; set; }
        public ICommand Ics { get; set; }
        public ICommand Rpi { get; set; }
        public ICommand Tld { get; set; }
        public ICommand Os { get; set; }
        public ICommand PritavikOrientation { get; set; }
        public ICommand Nims { get; set; }
        public ICommand PritavikTraining { get; set; }
        public ICommand PritavikOutreach { get; set; }
        public ICommand Sc { get; set; }
        public ICommand Home { get; set; }

        /// <summary>
        /// Binds the command properties to their handlers and registers for ExerciseNameAdded. That
        /// registration lasts until Dispose runs.
        /// </summary>
        public SeminarHomeHelper(ISeminarHome view) : base(view) {
            uow = UnitOfWorkFactory.CreateUnitOfWork();
            service = new SwService(uow);
            Cm = new ActionCommand(HandleCm);
            Ics = new ActionCommand(HandleIcs);
            Rpi = new ActionCommand(HandleRpi);
            Os = new ActionCommand(HandleOs);
            Nims = new ActionCommand(HandleNims);
            PritavikOrientation = new ActionCommand(HandlePritavikOrientation);
            PritavikTraining = new ActionCommand(HandlePritavikTraining);
            Home = new ActionCommand(HandleHome);
            PritavikOutreach = new ActionCommand(HandlePritavikOutreach);
            Sc = new ActionCommand(HandleSc);
            EventDispatcher.AddEventHandler("ExerciseNameAdded", HandleExerciseTitleAdded);
        }

        /// <summary>
        /// The nine seminar handlers differ only in the ExerciseType they pass on. The command
        /// parameter is ignored.
        /// </summary>
        public void HandleCm(object parameter) { DisplayExerciseTitle(ExerciseType.CmSeminar); }

        public void HandleRpi(object parameter) { DisplayExerciseTitle(ExerciseType.RpiSeminar); }

        public void HandleNims(object parameter) { DisplayExerciseTitle(ExerciseType.NimsSeminar); }

        public void HandlePritavikOrientation(object parameter) { DisplayExerciseTitle(ExerciseType.PritavikOrientationSeminar); }

        public void HandleIcs(object parameter) { DisplayExerciseTitle(ExerciseType.IcsSeminar); }

        public void HandleOs(object parameter) { DisplayExerciseTitle(ExerciseType.OsSeminar); }

        public void HandlePritavikTraining(object parameter) { DisplayExerciseTitle(ExerciseType.PritavikTrainingProgramSeminar); }

        public void HandlePritavikOutreach(object parameter) { DisplayExerciseTitle(ExerciseType.PritavikOutreachSeminar); }

        public void HandleSc(object parameter) { DisplayExerciseTitle(ExerciseType.ScSeminar); }

        /// <summary>
        /// This method returns right after showing the popup. The type and title are applied later,
        /// in HandleExerciseTitleAdded, not from a return value here.
        /// </summary>
        public void DisplayExerciseTitle(ExerciseType type) {
            // The exercise screens read the category, as the Home screen sets it.
            ApplicationModel.Exercise = Source.Constants.Exercise.Seminar;
            IPopup popup = new ExerciseTitle(service, type);
            popup.DisplayPopup();
        }

        /// <summary>
        /// Reads ExerciseType and ExerciseTitle from the event attributes with casts that expect
        /// exactly those types, and stores them on ApplicationModel before choosing the view. For
        /// example, ExerciseType.ScSeminar yields a new ScSeminar as the Content.
        /// </summary>
        public void HandleExerciseTitleAdded(Event e) {
            ApplicationModel.ExerciseType = (ExerciseType)e.Attributes["ExerciseType"];
            ApplicationModel.ExerciseTitle = (string)e.Attributes["ExerciseTitle"];
            Event replaceMainContent = new Event("ReplaceMainContent");

            switch (ApplicationModel.ExerciseType) {
                case ExerciseType.RpiSeminar:
                    replaceMainContent.Attributes["Content"] = new RpiSeminar();
                    break;
                case ExerciseType.PritavikOrientationSeminar:
                    replaceMainContent.Attributes["Content"] = new PritavikOrientationSeminar();
                    break;
                case ExerciseType.OsSeminar:
                    replaceMainContent.Attributes["Content"] = new OsSeminar();
                    break;
                case ExerciseType.IcsSeminar:
                    replaceMainContent.Attributes["Content"] = new IcsSeminar();
                    break;
                case ExerciseType.NimsSeminar:
                    replaceMainContent.Attributes["Content"] = new NimsSeminar();
                    break;
                case ExerciseType.CmSeminar:
                    replaceMainContent.Attributes["Content"] = new CmSeminar();
                    break;
                case ExerciseType.PritavikTrainingProgramSeminar:
                    replaceMainContent.Attributes["Content"] = new PritavikTrainingProgramSeminar();
                    break;
                case ExerciseType.PritavikOutreachSeminar:
                    replaceMainContent.Attributes["Content"] = new PritavikOutreachSeminar();
                    break;
                case ExerciseType.ScSeminar:
                    replaceMainContent.Attributes["Content"] = new ScSeminar();
                    break;
            }

            // A type outside the listed cases, such as any workshop type, still reaches this
            // dispatch, but with no Content attribute set.
            EventDispatcher.DispatchEvent(replaceMainContent);
        }

        /// <summary>
        /// Leaves the seminar list by dispatching a new NewHome view through the same
        /// ReplaceMainContent event the exercises use.
        /// </summary>
        public void HandleHome(object parameter) {
            Event replaceMainContent = new Event("ReplaceMainContent");
            replaceMainContent.Attributes["Content"] = new FenteVo.Modules.Home.Views.NewHome();
            EventDispatcher.DispatchEvent(replaceMainContent);
        }

        /// <summary>
        /// Unregisters the handler added in the constructor before the base disposal, so
        /// ExerciseNameAdded events raised after the screen closes no longer reach this helper.
        /// </summary>
        public override void Dispose() {
            EventDispatcher.RemoveEventHandler("ExerciseNameAdded", HandleExerciseTitleAdded);
            base.Dispose();
        }
    }
}

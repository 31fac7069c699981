/*
 * Drives the workshop home screen the same way the seminar home does, but for workshop types. Each
 * command sets the session category to Workshop and opens the ExerciseTitle popup for its type.
 * When an ExerciseNameAdded event arrives, the handler stores the type and title on
 * ApplicationModel and dispatches a matching new workshop view as the main content. The unit of
 * work and SwService are created once per helper, and the event registration made in the
 * constructor is removed in Dispose.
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

    public class WorkshopHomeHelper : BaseViewHelper<IWorkshopHome, HomeModel> {
        /// <summary>
        /// One unit of work per helper instance; it backs the service that every popup from this
        /// screen receives.
        /// </summary>
        private ModelUnitOfWork uow;
        private IExerciseTitleService service;
        public ICommand Cmp { get; set; }
        public ICommand Ics { get; set; }
        public ICommand Rpi { get; set; }
        public ICommand Tld { get; set; }
        public ICommand Os { get; set; }
        public ICommand Home { get; set; }

        /// <summary>
        /// Binds all six command properties to their handlers and registers for ExerciseNameAdded
        /// until Dispose is called.
        /// </summary>
        public WorkshopHomeHelper(IWorkshopHome view) : base(view) {
            uow = UnitOfWorkFactory.CreateUnitOfWork();
            service = new SwService(uow);
            Cmp = new ActionCommand(HandleCmp);
            Ics = new ActionCommand(HandleIcs);
            Rpi = new ActionCommand(HandleRpi);
            Tld = new ActionCommand(HandleTld);
            Os = new ActionCommand(HandleOs);
            Home = new ActionCommand(HandleHome);
            EventDispatcher.AddEventHandler("ExerciseNameAdded", HandleExerciseTitleAdded);
        }

        /// <summary>
        /// The five workshop handlers differ only in the ExerciseType they pass on. The command
        /// parameter is not used.
        /// </summary>
        public void HandleCmp(object parameter) { DisplayExerciseTitle(ExerciseType.CmpWorkshop); }

        public void HandleRpi(object parameter) { DisplayExerciseTitle(ExerciseType.RpiWorkshop); }

        public void HandleIcs(object parameter) { DisplayExerciseTitle(ExerciseType.IcsWorkshop); }

        public void HandleTld(object parameter) { DisplayExerciseTitle(ExerciseType.TldWorkshop); }

        public void HandleOs(object parameter) { DisplayExerciseTitle(ExerciseType.OsWorkshop); }

        /// <summary>
        /// Returns as soon as the popup is shown. The chosen type and title take effect only when
        /// the ExerciseNameAdded event is handled below.
        /// </summary>
        public void DisplayExerciseTitle(ExerciseType type) {
            // The exercise screens read the category, as the Home screen sets it.
            ApplicationModel.Exercise = Source.Constants.Exercise.Workshop;
            IPopup popup = new ExerciseTitle(service, type);
            popup.DisplayPopup();
        }

        /// <summary>
        /// Casts the event's ExerciseType and ExerciseTitle attributes to those exact types, stores
        /// them on ApplicationModel, then maps the type to a new workshop view. For example,
        /// ExerciseType.TldWorkshop yields a new TldWorkshop as the Content.
        /// </summary>
        public void HandleExerciseTitleAdded(Event e) {
            ApplicationModel.ExerciseType = (ExerciseType)e.Attributes["ExerciseType"];
            ApplicationModel.ExerciseTitle = (string)e.Attributes["ExerciseTitle"];
            Event replaceMainContent = new Event("ReplaceMainContent");

            switch (ApplicationModel.ExerciseType) {
                case ExerciseType.CmpWorkshop:
                    replaceMainContent.Attributes["Content"] = new CmpWorkshop();
                    break;
                case ExerciseType.IcsWorkshop:
                    replaceMainContent.Attributes["Content"] = new IcsWorkshop();
                    break;
                case ExerciseType.RpiWorkshop:
                    replaceMainContent.Attributes["Content"] = new RpiWorkshop();
                    break;
                case ExerciseType.TldWorkshop:
                    replaceMainContent.Attributes["Content"] = new TldWorkshop();
                    break;
                case ExerciseType.OsWorkshop:
                    replaceMainContent.Attributes["Content"] = new OsWorkshop();
                    break;
            }

            // A type outside the five cases, such as any seminar type, still dispatches the event,
            // but with no Content attribute.
            EventDispatcher.DispatchEvent(replaceMainContent);
        }

        /// <summary>
        /// Goes back to the main home by dispatching a new NewHome view through ReplaceMainContent.
        /// </summary>
        public void HandleHome(object parameter) {
            Event replaceMainContent = new Event("ReplaceMainContent");
            replaceMainContent.Attributes["Content"] = new FenteVo.Modules.Home.Views.NewHome();
            EventDispatcher.DispatchEvent(replaceMainContent);
        }

        /// <summary>
        /// Removes the constructor's handler before the base disposal, so this helper stops
        /// reacting to ExerciseNameAdded once the screen is gone.
        /// </summary>
        public override void Dispose() {
            EventDispatcher.RemoveEventHandler("ExerciseNameAdded", HandleExerciseTitleAdded);
            base.Dispose();
        }
    }
}

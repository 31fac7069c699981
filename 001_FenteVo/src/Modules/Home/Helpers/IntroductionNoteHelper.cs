/*
 * Helper behind the introduction note page: it exposes two availability flags and three navigation
 * commands. Each command raises a "ReplaceMainContent" event carrying a newly built view in its
 * "Content" attribute, leaving the swap to whatever listens on EventDispatcher. The flags are
 * fixed at construction from ApplicationModel.IsUtilitySelected, so one of Home or Next is
 * offered, never both.
 */
using System.Windows.Input;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Home.Helpers
{
    public class IntroductionNoteHelper : BaseViewHelper<IView, BaseViewModel>
    {
        #region Private Fields

        private bool isHomeAvailable;
        private bool isNextAvailable;

        #endregion Private Fields

        #region Public Properties

        public bool IsHomeAvailable
        {
            get { return isHomeAvailable; }
            // Notifies on every set, even when the value is unchanged.
            set
            {
                isHomeAvailable = value;
                NotifyPropertyChanged("IsHomeAvailable");
            }
        }

        public bool IsNextAvailable
        {
            get { return isNextAvailable; }
            set
            {
                isNextAvailable = value;
                NotifyPropertyChanged("IsNextAvailable");
            }
        }

        public ICommand HomeCommand { get; set; }

        public ICommand NextCommand { get; set; }

        public ICommand BackCommand { get; set; }

        #endregion Public Properties

        #region Constructor

        public IntroductionNoteHelper()
        {
            HomeCommand = new ActionCommand(HandleHome);
            NextCommand = new ActionCommand(HandleNext);
            BackCommand = new ActionCommand(HandleBack);

            // Read once; a later change to IsUtilitySelected does not update either flag. Next is
            // derived from Home, so this line must come first: true gives Home true and Next
            // false.
            IsHomeAvailable = ApplicationModel.IsUtilitySelected;
            IsNextAvailable = !IsHomeAvailable;
        }

        #endregion Constructor

        #region Command Handlers

        private void HandleHome(object parameter)
        {
            // A new view instance is built on every call, so no state from an earlier visit
            // carries over.
            var ev = new Event("ReplaceMainContent");
            ev.Attributes["Content"] = new Views.NewHome();
            EventDispatcher.DispatchEvent(ev);
        }

        private void HandleNext(object parameter)
        {
            var ev = new Event("ReplaceMainContent");
            ev.Attributes["Content"] = new Views.TrainingModuleHome();
            EventDispatcher.DispatchEvent(ev);
        }

        private void HandleBack(object parameter)
        {
            var ev = new Event("ReplaceMainContent");
            // Back returns to the overview, constructed with true.
            ev.Attributes["Content"] = new Views.Overview(true);
            EventDispatcher.DispatchEvent(ev);
        }

        #endregion Command Handlers
    }
}

/*
 * Backs a disclaimer screen with four commands. Home and Next each dispatch a "ReplaceMainContent"
 * event whose "Content" attribute holds a newly built view, and they never touch the view passed
 * in. Agree and Disagree only call back into that view to switch its next step on or off.
 */
using FenteVo.Modules.Home.Views;
using FenteVo.Source.Events;
using FenteVo.Source.UI;
using System;
using System.Windows.Input;

namespace FenteVo.Modules.Home.Helpers
{
    public class DisclaimerHelper
    {
        private IDisclaimer view;
        public DisclaimerHelper(IDisclaimer view)
        {
            this.view = view;
            // Each command wraps a handler that ignores its parameter, so bindings can pass
            // anything or nothing.
            Home = new ActionCommand(new Action<Object>(HandleHome));
            Next = new ActionCommand(new Action<Object>(HandleNext));
            Agree = new ActionCommand(new Action<Object>(HandleAgree));
            Disagree = new ActionCommand(new Action<Object>(HandleDisagree));
        }

        void HandleHome(Object parameter)
        {
            Event evt = new Event("ReplaceMainContent");
            evt.Attributes["Content"] = new NewHome();
            EventDispatcher.DispatchEvent(evt);
        }

        void HandleNext(Object parameter)
        {
            Event evt = new Event("ReplaceMainContent");
            evt.Attributes["Content"] = new Overview();
            EventDispatcher.DispatchEvent(evt);
        }

        void HandleAgree(Object parameter)
        {
            // Agree enables the view's next step and Disagree disables it. The choice is not
            // stored here, so the view holds the only record of whether the user agreed.
            view.EnableNext(true);
        }

        void HandleDisagree(Object parameter)
        {
            view.EnableNext(false);
        }

        #region ViewModel implementation

        public ICommand Home { get; set; }
        public ICommand Next { get; set; }
        public ICommand Agree { get; set; }
        public ICommand Disagree { get; set; }

        #endregion // ViewModel implementation
    }
}

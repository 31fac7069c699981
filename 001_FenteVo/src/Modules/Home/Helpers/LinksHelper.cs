/*
 * Exposes a single Home command for a links screen. Running it dispatches a "ReplaceMainContent"
 * event with a new home view as its "Content" attribute, the same navigation the disclaimer
 * screen's Home command performs.
 */
using FenteVo.Modules.Home.Views;
using FenteVo.Source.Events;
using FenteVo.Source.UI;
using System;
using System.Windows.Input;

namespace FenteVo.Modules.Home.Helpers
{
    public class LinksHelper
    {
        public LinksHelper()
        {
            Home = new ActionCommand(new Action<Object>(HandleHome));
        }

        private void HandleHome(Object parameter)
        {
            Event evt = new Event("ReplaceMainContent");
            evt.Attributes["Content"] = new NewHome();
            EventDispatcher.DispatchEvent(evt);
        }

        #region ViewModel implementation

        public ICommand Home { get; set; }

        #endregion // ViewModel implementation
    }
}

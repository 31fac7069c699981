/*
 * Gives a validation errors popup a Close command that asks its view to close the popup. The model
 * is passed through untyped and not used here.
 */
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Helpers
{
    public class ValidationErrorsHelper : BaseViewHelper<IPopup, object>
    {          
        public ValidationErrorsHelper(IPopup view, object model) : base(view, model)
        {
            this.Close = new ActionCommand(HandleClose);
        }

        #region Handlers

        public void HandleClose(object parameter)
        {
            View.ClosePopup();
        }

        #endregion

        #region ICommands

        public ICommand Close { get; set; }

        #endregion
    }
}

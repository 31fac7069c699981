/*
 * Binds an after-action report view to an FfsModel and exposes one command, AARClicked, that
 * passes the model to the injected document helper.
 */
using System.Windows.Input;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    /// <summary>
    /// Connects the report button of the view to the FFS after-action report document helper.
    /// </summary>
    public class AfterActionReportHelper : BaseViewHelper<IAfterActionReport, FfsModel>
    {
        private IAfterActionReportDocumentHelper docHelper;

        public AfterActionReportHelper(IAfterActionReport view, IAfterActionReportDocumentHelper docHelper, FfsModel model)
            : base(view, model)
        {
            this.docHelper = docHelper;
            // Wraps the handler in a BusyActionCommand; the view's button binds to this property.
            AARClicked = new BusyActionCommand(HandleAARClicked);
        }

        public void HandleAARClicked(object parameter)
        {
            this.docHelper.DisplayAfterActionReport(Model);
        }

        public ICommand AARClicked
        { get; set; }
    }
}

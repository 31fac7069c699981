/*
 * Code-behind for a contaminant information view whose bindings read from a
 * PhsContaminantInfoHelper built from the model and service. It opens hyperlinks in an external
 * handler and disposes the helper when the view is disposed.
 */
using System.Diagnostics;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsContaminantInfo.xaml
    /// </summary>
    public partial class PhsContaminantInfo : UserControl, IPhsContaminantInfo
    {
        #region Private Fields

        private PhsContaminantInfoHelper helper;
        #endregion

        #region Constructors

        public PhsContaminantInfo(PhsDrillModel model, IPhsDrillService service)
        {
            this.InitializeComponent();
            this.helper = new PhsContaminantInfoHelper(this, model, service);
            this.DataContext = this.helper;
        }
        #endregion

        #region Events

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // UseShellExecute is set so the URI opens in the system's default handler instead of
            // being started as an executable.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            // Marking the event handled stops the hosting navigator from also navigating to the
            // link.
            e.Handled = true;
        }
        #endregion

        #region IView implementation

        public void Dispose()
        {
            // The helper is disposed before the binding source is cleared.
            this.helper.Dispose();
            DataContext = null;

        }
        #endregion
    }
}

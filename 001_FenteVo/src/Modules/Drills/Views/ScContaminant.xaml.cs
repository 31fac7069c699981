/*
 * Code-behind for a user control that builds a ScContaminantHelper from this view, the drill model
 * and the service, and binds to it as DataContext. Hyperlinks in the markup open outside the app,
 * and Dispose releases the helper before unbinding.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using System;
using System.Windows;
using System.Diagnostics;
using System.Windows.Navigation;


namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScContaminant.xaml
    /// </summary>
    public partial class ScContaminant : UserControl,IScContaminant
    {
        private ScContaminantHelper helper;
        public ScContaminant(ScDrillModel model,IScDrillService service)
        {
            InitializeComponent();
            helper = new ScContaminantHelper(this,model,service);
            this.DataContext = helper;

        }
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {

            // UseShellExecute must be true so the URI goes to the shell's registered handler, such
            // as a browser; marking the event handled keeps navigation from continuing inside the
            // control.
            System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;

        }

        public void Dispose()
        {
            helper.Dispose();
            this.DataContext = null;
        }

    }

}

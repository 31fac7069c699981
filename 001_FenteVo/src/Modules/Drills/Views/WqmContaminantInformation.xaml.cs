using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using Loya.Dameer;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    ///     Interaction logic for WqmContaminantInformation.xaml
    /// </summary>
    public partial class WqmContaminantInformation : UserControl, IWqmContaminantInformation
    {
        /// <summary>
        ///     Initializes a new instance of
        ///     <see cref="WqmContaminantInformation"/> class.
        /// </summary>
        public WqmContaminantInformation(
            WqmDrillModel model, IWqmDrillService service)
        {
            InitializeComponent();
            // The helper gets this view plus the model and service shared by the drill screens.
            DataContext = new WqmContaminantInformationHelper(
                this, model, service);
        }

        private void Hyperlink_RequestNavigate(
            object sender, RequestNavigateEventArgs e)
        {
            // Opens the link target with the shell, so a web address opens in the default browser.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            // Marks the navigation as done, so the hyperlink does not try to navigate inside the
            // application as well.
            e.Handled = true;
        }

        /// <summary>
        ///     When the object is no longer used, the object is disposed
        /// </summary>
        public void Dispose()
        {
            this.DataContext = null;
        }
    }
}

/*
 * Information view for a CCS drill, bound to a CcsDrillInformationHelper it creates from the model
 * and service; Dispose releases that helper if it is disposable.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Navigation;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Views {
    public partial class CcsDrillInformation : ICcsDrillInformation {
        public CcsDrillInformation(CcsDrillModel model, ICcsDrillService service) {
            InitializeComponent();
            DataContext = new CcsDrillInformationHelper(this, model, service);
        }

        /// <summary>
        /// Opens the link's address with the shell's default handler; marking the event handled
        /// stops WPF from navigating on its own.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e) {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        public void Dispose() {
            (DataContext as System.IDisposable)?.Dispose();
            DataContext = null;
        }
    }
}

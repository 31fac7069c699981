/*
 * Modal popup that shows a drill's complaints: a helper built from the drill is bound as
 * DataContext and given this window, so it can set the FlowDocument, show the popup, copy it and
 * close it.
 */
using System.Windows;
using System.Windows.Documents;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Views {
    public partial class CcsDrillComplain : ICcsDrillComplain {
        private CcsDrillComplainHelper helper;

        public CcsDrillComplain(PritavikCcsDrill model) {
            InitializeComponent();
            helper = new CcsDrillComplainHelper(this, model);
            DataContext = helper;
        }

        /// <summary>
        /// Centres the popup on the main window; ShowDialog blocks until the window closes.
        /// </summary>
        public void DisplayPopup() {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }

        public void ClosePopup() {
            Close();
            helper.Dispose();
            DataContext = null;
        }

        public void DisplayComplains(FlowDocument doc) {
            Complains.Document = doc;
        }

        /// <summary>
        /// Copying works through the text box selection, so the whole document is selected first.
        /// </summary>
        public void CopyComplainsToClipboard() {
            Complains.SelectAll();
            Complains.Copy();
        }
    }
}

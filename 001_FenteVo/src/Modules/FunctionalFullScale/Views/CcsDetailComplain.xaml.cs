namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    using FenteVo.Source.Models;
    using FenteVo.Modules.FunctionalFullScale.Helpers;
    using FenteVo.Modules.Shared.Views;

    /// <summary>
    /// Interaction logic for CcsDetailComplain.xaml
    /// </summary>
    public partial class CcsDetailComplain : Window, ICcsDetailComplain
    {
        /// <summary>
        /// The helper object.
        /// </summary>
        private readonly CcsDetailComplainHelper helper;

        /// <summary>
        /// Initializes a new instance of the CcsDetailComplain class.
        /// </summary>
        /// <param name="model">The '<see cref="PritavikFfsCcsDetail" />'.</param>
        public CcsDetailComplain(PritavikFfsCcsDetail model)
        {
            this.InitializeComponent();
            // The helper wraps the CCS detail record passed in and drives this window through
            // ICcsDetailComplain.
            this.helper = new CcsDetailComplainHelper(this, model);
            this.DataContext = this.helper;
        }

        /// <summary>
        /// The display popup.
        /// </summary>
        public void DisplayPopup()
        {
            // The owner is set before ShowDialog so CenterOwner centres the dialog over the main
            // window and keeps it above it.
            this.Owner = Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Blocks the caller until the window is closed.
            this.ShowDialog();
        }

        /// <summary>
        /// The close popup.
        /// </summary>
        public void ClosePopup()
        {
            // The window is closed first, then the helper is disposed and the DataContext dropped
            // so bindings let go of it.
            this.Close();

            // dispose of all necessary objects allocated
            this.helper.Dispose();
            this.DataContext = null;
        }

        /// <summary>
        /// The display complains.
        /// </summary>
        /// <param name="doc">
        /// The doc.
        /// </param>
        public void DisplayComplains(FlowDocument doc)
        {
            // Replaces any document shown before.
            this.Complains.Document = doc;
        }

        /// <summary>
        /// The copy complains to clipboard.
        /// </summary>
        public void CopyComplainsToClipboard()
        {
            // Selecting everything replaces the user's own selection, so the whole document is
            // always copied.
            this.Complains.SelectAll();
            this.Complains.Copy();
        }

        /// <summary>
        /// To press enter key to move to next row.
        /// </summary>
        /// <param name="sender">The source.</param>
        /// <param name="e">The arguments.</param>
        private void dataGrid2_CurrentCellChanged(object sender, EventArgs e)
        {
            // Wired from dataGrid2 in the XAML.
            DataGrid dataGrid = sender as DataGrid;

            // Puts the new current cell into edit mode.
            dataGrid.BeginEdit();

            // Focus moves to the next element only when keyboard focus is on a cell. Otherwise the
            // cell just stays in edit mode.
            var cell = Keyboard.FocusedElement as DataGridCell;
            if (cell != null)
            {
                var direction = FocusNavigationDirection.Next;
                var request = new TraversalRequest(direction);
                cell.MoveFocus(request);
            }
        }
    }
}

/*
 * Shows a drill alert's complaints in a modal window bound to a PhsDetailComplainHelper. The
 * window opens centred over the application's main window. It has methods to show a FlowDocument
 * of complaints, copy that document to the clipboard and close the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsDetailComplain.xaml
    /// </summary>
    public partial class PhsDetailComplain : Window, IPhsDetailComplain
    {
        private readonly PhsDetailComplainHelper helper;

        public PhsDetailComplain(PritavikPhsDrillAlert model)
        {
            InitializeComponent();
            helper = new PhsDetailComplainHelper(this, model);
            DataContext = helper;
        }
        /// <summary>
        /// ShowDialog blocks until the window closes, so the caller resumes only after ClosePopup
        /// runs or the user closes the window.
        /// </summary>
        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }

        public void ClosePopup()
        {
            // Closing first ends the ShowDialog call made in DisplayPopup. The helper is then
            // disposed and the DataContext dropped.
            Close();
            helper.Dispose();
            DataContext = null;
        }

        public void DisplayComplains(FlowDocument doc)
        {
            Complains.Document = doc;
        }

        public void CopyComplainsToClipboard()
        {
            // Selecting everything first makes Copy put the whole document on the clipboard; the
            // selection stays in place afterwards.
            Complains.SelectAll();
            Complains.Copy();
        }

        private void ComplainList_CurrentCellChanged(object sender, EventArgs e)
        {
            // Each change of current cell puts the grid into edit mode. If keyboard focus is on
            // the DataGridCell itself, it is moved one step forward in tab order. The sender is
            // expected to be a DataGrid.
            DataGrid dataGrid = sender as DataGrid;
            dataGrid.BeginEdit();
            DataGridCell cell = Keyboard.FocusedElement as DataGridCell;
            if (cell != null)
            {
                TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Next);
                cell.MoveFocus(request);
            }
        }
    }
}

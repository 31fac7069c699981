/*
 * Code-behind for a modal popup that shows complaint text for one detail record. The constructor
 * builds a helper from this view and the model and makes it the binding source. The helper is
 * handed this view, so it can show a FlowDocument through DisplayComplains or copy its text
 * through CopyComplainsToClipboard. ClosePopup closes the window, disposes the helper and then
 * drops the binding.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Models;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public partial class PhsDetailComplain : IPhsDetailComplain
    {
        private readonly PhsDetailComplainHelper helper;
        public PhsDetailComplain(PritavikFfsPhsDetail model)
        {
            InitializeComponent();
            helper = new PhsDetailComplainHelper(this, model);
            DataContext = helper;
        }

        #region Implementation of IPopup

        public void DisplayPopup()
        {
            // Owner must be set before ShowDialog so CenterOwner has a window to centre on;
            // ShowDialog blocks until the popup closes.
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }

        public void ClosePopup()
        {
            Close();
            // The helper is disposed only after the window closes, and the DataContext is cleared
            // last so bindings let go of it.
            helper.Dispose();
            DataContext = null;
        }

        #endregion Implementation of IPopup

        #region Implementation of IPhsDetailComplain

        public void DisplayComplains(System.Windows.Documents.FlowDocument doc)
        {
            Complains.Document = doc;
        }

        public void CopyComplainsToClipboard()
        {
            // Copy works on the current selection, so everything is selected first; without it
            // only the user's selection would be copied.
            Complains.SelectAll();
            Complains.Copy();
        }
        #endregion Implementation of IPhsDetailComplain

        /// <summary>
        /// On every current-cell change the grid enters edit mode, then keyboard focus moves from
        /// the focused cell to the next element.
        /// </summary>
        private void ComplainList_CurrentCellChanged(object sender, EventArgs e)
        {
            var list = sender as DataGrid;
            // ReSharper disable once PossibleNullReferenceException
            list.BeginEdit();

            var focusedCell = System.Windows.Input.Keyboard.FocusedElement as DataGridCell;
            if (focusedCell != null)
            {
                var request = new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                focusedCell.MoveFocus(request);
            }
        }
    }
}

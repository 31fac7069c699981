/*
 * Code-behind for a modal popup over a PritavikTtxCmPhsDetail model: a helper drives it through
 * ICmpPhsDetailComplain and IPopup, showing a flow document of complaints, copying it to the
 * clipboard, and opening or closing the dialog. The grid's cell-change handler puts each newly
 * current cell into edit mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpPhsDetailComplain : ICmpPhsDetailComplain, IPopup
    {
        private CmpPhsDetailComplainHelper helper;

        #region Constructors

        public CmpPhsDetailComplain(PritavikTtxCmPhsDetail model)
        {
            InitializeComponent();

            helper = new CmpPhsDetailComplainHelper(this, model);
            this.DataContext = helper;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Shows the window prompt.
        /// </summary>
        public void DisplayPopup()
        {
            this.Owner = Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks the caller until the window closes; owning it by the main window
            // keeps it centred over that window.
            ShowDialog();
        }

        public void ClosePopup()
        {
            this.Close();
            helper.Dispose();
            this.DataContext = null;
        }

        public void DisplayComplains(FlowDocument doc)
        {
            Complains.Document = doc;
        }

        public void CopyComplainsToClipboard()
        {
            // Selecting all first makes Copy take the whole document, not just the user's
            // selection; the full selection stays afterwards.
            Complains.SelectAll();
            Complains.Copy();
        }

        #endregion Public Methods

        private void ComplainList_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;

            // BeginEdit opens the current cell for editing; if focus still sits on the cell
            // itself, moving it to the next element passes it on, such as to the editor the cell
            // now shows.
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

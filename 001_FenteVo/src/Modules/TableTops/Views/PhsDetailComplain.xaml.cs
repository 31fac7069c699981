/*
 * Runs a modal window that lists complaints and shows them in a document. Its helper receives the
 * view and the PHS detail model and becomes the binding source. The helper can open and close the
 * window, supply a FlowDocument to display, and copy that document's text to the clipboard. Moving
 * to another cell in the complaint grid starts editing that cell at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Views
{ 
    /// <summary>
    /// Interaction logic for PhsDetailComplain.xaml
    /// </summary>
    public partial class PhsDetailComplain : IPhsDetailComplain
    {
        private PhsDetailComplainHelper helper;

        public PhsDetailComplain(PritavikTtxPhsDetail model)
        {
            InitializeComponent();
            helper = new PhsDetailComplainHelper(this, model);
            DataContext = helper;
        }

        /// <summary>
        /// ShowDialog blocks until the window closes, so code that calls this resumes only after
        /// ClosePopup or the user closes it.
        /// </summary>
        public void DisplayPopup()
        {
            Owner = Application.Current.MainWindow;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ShowDialog();
        }

        /// <summary>
        /// Closes first, then disposes the helper and clears DataContext.
        /// </summary>
        public void ClosePopup()
        {
            Close();
            helper.Dispose();
            DataContext = null;
        }

        public void DisplayComplains(FlowDocument doc)
        {
            Complains.Document = doc;
        }

        /// <summary>
        /// Selects the whole document before copying, so the copy takes all of it, and the
        /// selection is still in place afterwards.
        /// </summary>
        public void CopyComplainsToClipboard()
        {
            Complains.SelectAll();
            Complains.Copy();
        }

        /// <summary>
        /// Starts editing the new current cell. When keyboard focus rests on the cell itself, it
        /// moves focus to the next element so typing goes into the cell's content.
        /// </summary>
        private void ComplainList_CurrentCellChanged(object sender, EventArgs e)
        {
            var grid = sender as DataGrid;
            grid.BeginEdit();
            var cell = Keyboard.FocusedElement as DataGridCell;
            if (cell != null)
            {
                var request = new TraversalRequest(FocusNavigationDirection.Next);
                cell.MoveFocus(request);
            }
        }
    }
}

namespace FenteVo.Modules.TableTops.Views
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    using FenteVo.Modules.Shared.Views;
    using FenteVo.Modules.TableTops.Helpers;
    using FenteVo.Source.Models;

    /// <summary>
    /// This is the CMP CCS detailed complain form
    /// </summary>
    public partial class CmpCcsDetailComplain : Window, ICmpCcsDetailComplain, IPopup
    {
        #region Fields

        /// <summary>
        /// The helper.
        /// </summary>
        private CmpCcsDetailComplainHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Handles the CurrentCellChanged event of the dataGrid2 Data control.
        /// Makes sure that all cells are in edit mode. 
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        private void dataGrid2_CurrentCellChanged(object sender, EventArgs e)
        {
            // Each change of current cell puts the grid into edit mode, so a cell is edited
            // without a key press to start editing.
            var dg = sender as DataGrid;
            dg.BeginEdit();
            var currentCell = Keyboard.FocusedElement as DataGridCell;
            // Focus moves forward only when the cell itself holds keyboard focus; when focus is
            // anywhere else, nothing moves.
            if (currentCell != null)
            {
                var tRq = new TraversalRequest(FocusNavigationDirection.Next);
                currentCell.MoveFocus(tRq);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CmpCcsDetailComplain"/> class.
        /// </summary>
        /// <param name="model">
        /// The CCS detail model
        /// </param>
        public CmpCcsDetailComplain(PritavikTtxCmCcsDetail model)
        {
            this.InitializeComponent();
            this.helper = new CmpCcsDetailComplainHelper(this, model);
            this.DataContext = this.helper;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Close the popup
        /// </summary>
        public void ClosePopup()
        {
            this.Close();
            // The helper is disposed after the window closes. The binding is cleared last so
            // nothing stays bound to the disposed helper.
            this.helper.Dispose();
            this.DataContext = null;
        }

        /// <summary>
        /// Copy the complaints in the RichTextbox to the clipboard
        /// </summary>
        public void CopyComplainsToClipboard()
        {
            // Copy takes only the current selection, so the whole document is selected first. It
            // stays selected afterwards.
            this.Complains.SelectAll();
            this.Complains.Copy();
        }

        /// <summary>
        /// Print the complaints to the RichTextBox
        /// </summary>
        /// <param name="doc">
        /// The document
        /// </param>
        public void DisplayComplains(FlowDocument doc)
        {
            this.Complains.Document = doc;
        }

        /// <summary>
        /// Display the popup window
        /// </summary>
        public void DisplayPopup()
        {
            // The owner is set before showing so CenterOwner has a window to centre on. ShowDialog
            // blocks until the popup closes.
            this.Owner = Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.ShowDialog();
        }

        #endregion
    }
}

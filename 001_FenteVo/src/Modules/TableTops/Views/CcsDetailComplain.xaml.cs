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
    /// CCS Preview Complain form
    /// </summary>
    public partial class CcsDetailComplain : Window, ICcsDetailComplain, IPopup
    {
        #region Fields

        /// <summary>
        /// The helper.
        /// </summary>
        private CcsDetailComplainHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Handles the CurrentCellChanged event of the dataGrid2 Data control.
        /// Makes sure that all cells are in edit mode and is flipping to the next cell 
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
        /// Initializes a new instance of the <see cref="CcsDetailComplain"/> class.
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        public CcsDetailComplain(PritavikTtxCcs model)
        {
            this.InitializeComponent();
            this.helper = new CcsDetailComplainHelper(this, model);
            this.DataContext = this.helper;
        }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Display the popup with the exception settings
        /// </summary>
        public void DisplayPopup()
        {
            // The owner is set before showing so CenterOwner has a window to centre on. ShowDialog
            // blocks until the popup closes.
            this.Owner = Application.Current.MainWindow;
            this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            this.ShowDialog();
        }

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
        /// Create the document and print it to the richtextbox
        /// </summary>
        /// <param name="doc">
        /// The document.
        /// </param>
        public void DisplayComplains(FlowDocument doc)
        {
            this.Complains.Document = doc;
        }

        /// <summary>
        /// Copy the content of the richtextbox to the clipboard
        /// </summary>
        public void CopyComplainsToClipboard()
        {
            // Copy takes only the current selection, so the whole document is selected first. It
            // stays selected afterwards.
            this.Complains.SelectAll();
            this.Complains.Copy();
        }

        #endregion
    }
}

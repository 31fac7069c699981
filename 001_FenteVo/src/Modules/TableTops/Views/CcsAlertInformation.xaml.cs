namespace FenteVo.Modules.TableTops.Views
{
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Navigation;

    using FenteVo.Modules.TableTops.Helpers;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;

    /// <summary>
    /// CCS interface form
    /// </summary>
    public partial class CcsAlertInformation : UserControl, ICcsAlertInformation
    {
        #region Fields

        /// <summary>
        /// The helper.
        /// </summary>
        private CcsAlertInformationHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CcsAlertInformation"/> class.
        /// </summary>
        /// <param name="model">
        /// The CCS TTX model.
        /// </param>
        public CcsAlertInformation(CcsTtxModel model, ICcsTtxService service)
        {
            this.InitializeComponent();
            // InitializeComponent must run first because named elements such as
            // OtherDataStreamType are null until it does, and the helper receives this view.
            this.helper = new CcsAlertInformationHelper(this, model, service);
            this.DataContext = this.helper;
            // The other-data-stream field starts collapsed and appears only through a later
            // ShowHideOtherField call.
            this.ShowHideOtherField(Visibility.Collapsed);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Show/hide the other data stream field
        /// </summary>
        /// <param name="otherVisibility">
        /// The hide Visibility.
        /// </param>
        public void ShowHideOtherField(Visibility otherVisibility)
        {
            this.OtherDataStreamType.Visibility = otherVisibility;
        }

        /// <summary>
        /// Handles the RequestNavigate event of the Hyperlink control.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.Windows.Navigation.RequestNavigateEventArgs"/> instance containing the event data.
        /// </param>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            // Marking the event handled stops it bubbling on to any enclosing navigation host, so
            // the address goes only to the shell.
            e.Handled = true;
        }

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public void Dispose()
        {
            this.DataContext = null;
        }

        /// <summary>
        /// Confirm before deleting the selected row from the datagrid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is intercepted. This preview handler runs before the grid's own
            // key handling, so it can still cancel the delete.
            if (e.Key == Key.Delete)
            {
                if (MessageBox.Show("Are you sure to delete this record?", string.Empty, MessageBoxButton.OKCancel, MessageBoxImage.Question)
                    == MessageBoxResult.OK)
                {
                    // Leaving the key unhandled lets the grid delete the selected row as usual.
                    e.Handled = false;
                }
                else
                {
                    // Handling the key swallows it, so the row stays.
                    e.Handled = true;
                }
            }
        }

        #endregion
    }
}

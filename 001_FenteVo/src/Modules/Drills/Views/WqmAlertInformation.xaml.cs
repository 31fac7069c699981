/*
 * Shows the alert information for a WQM drill. The constructor builds a helper from the drill
 * model and service and makes it the data context, so the XAML bindings resolve against the
 * helper. A data grid key handler asks the user to confirm before a Delete key press is let
 * through.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using Loya.Dameer;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    ///     Interaction logic for WqmAlertInformation.xaml
    /// </summary>
    public partial class WqmAlertInformation : UserControl, IWqmAlertInformation
    {
        private readonly WqmAlertInformationHelper helper;

        /// <summary>
        ///     Initializes a new instance of
        ///     <see cref="WqmAlertInformation"/> class.
        /// </summary>
        public WqmAlertInformation(WqmDrillModel model, IWqmDrillService service)
        {
            // Runs before the data context is set, so the XAML elements exist when their bindings
            // attach.
            InitializeComponent();
            this.helper = new WqmAlertInformationHelper(this, model, service);
            this.DataContext = this.helper;
        }

        /// <summary>
        ///     When the object is no longer used, the object is disposed
        /// </summary>
        public void Dispose()
        {
            // Clearing the data context detaches the bindings from the helper.
            this.DataContext = null;
        }

        /// <summary>
        /// PreviewKeyDown tunnels before the grid's own key handling, so setting Handled here stops
        /// the grid from deleting the selected row.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                MessageBoxResult result = MessageBox.Show(
                    "Are you sure to delete this record?",
                    "",
                    MessageBoxButton.OKCancel,
                    MessageBoxImage.Question);

                // OK leaves the event unhandled so the grid goes on to delete the row. Cancel, or
                // closing the box, marks it handled and the row stays.
                if (result == MessageBoxResult.OK)
                    e.Handled = false;

                else e.Handled = true;
            }
        }
    }
}

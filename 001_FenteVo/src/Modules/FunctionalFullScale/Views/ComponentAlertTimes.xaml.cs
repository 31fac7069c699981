/*
 * Shows and edits component alert times. The constructor sets a ComponentAlertTimeHelper as the
 * data context, fills a missing alert time with today's date and keeps the model for the grid's
 * key handler. Pressing Delete in the grid asks for confirmation, then refuses to remove alert
 * number 1 while an alert with type id 50 and number 2 exists.
 */
namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using FenteVo.Modules.Shared.Helpers;
    using FenteVo.Modules.Drills.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for ComponentAlertTimes.xaml
    /// </summary>
    public partial class ComponentAlertTimes : UserControl, IComponentAlertTimes
    {
        /// <summary>
        /// The helper.
        /// </summary>
        private ComponentAlertTimeHelper helper;
        private FfsModel _model;

        /// <summary>
        /// Initializes a new instance of the ComponentAlertTimes class.
        /// </summary>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        /// <param name="service">
        /// The service.
        /// </param>
        public ComponentAlertTimes(FfsModel model, IFfsService service)
        {
            this.InitializeComponent();
            this.helper = new ComponentAlertTimeHelper(this, model, service);
            // Only an empty alert time is filled and an existing value is kept; DateTime.Today
            // gives midnight of the current date.
            if (!model.ComponentAlertTime.AlertTime.HasValue)
            {
                model.ComponentAlertTime.AlertTime = System.DateTime.Today;
            }
            // Kept so DataGrid_PreviewKeyDown can search the model's alert list.
            _model = model;
            this.DataContext = this.helper;
        }
        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // dispose of all necessary objects allocated
            this.DataContext = null;
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Any other key passes through untouched.
            if (e.Key == Key.Delete)
            {
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    var item = ((DataGrid)sender).SelectedItem;
                    // If an alert with type id 50 and number 2 exists, the first alert is
                    // protected from deletion.
                    var obj = _model.ComponentAlertTimes.Where(x => x.AlertTypeId == 50 && x.AlertNumber == 2).FirstOrDefault();
                    // A selection that is not a ComponentAlertInfo yields null here, which is not
                    // equal to 1, so it goes to the else branch.
                    if (obj != null && (item as ComponentAlertInfo)?.AlertNumber == 1)
                    {
                        if (MessageBox.Show("You cannot delete this alert. A Site Characterization alert cannot be the first alert in an exercise. ", "", MessageBoxButton.OK, MessageBoxImage.Hand) == MessageBoxResult.OK)
                        {
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // Leaving the event unhandled lets the DataGrid run its own Delete
                        // handling on the selected row.
                        e.Handled = false;
                    }
                }
                else
                {
                    // On Cancel the key is marked handled, so the grid removes nothing.
                    e.Handled = true;
                }
            }
        }
    }
}

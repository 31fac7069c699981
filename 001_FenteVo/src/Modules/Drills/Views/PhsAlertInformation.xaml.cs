/*
 * Code-behind for a user control that shows drill alert information. The constructor builds a
 * PhsAlertInformationHelper from the model and service and makes it the binding source. A key
 * handler asks for confirmation before a grid row is deleted.
 */
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.UI;
using MessageBox = System.Windows.MessageBox;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsAlertInformation.xaml
    /// </summary>
    public partial class PhsAlertInformation : UserControl, IPhsAlertInformation
    {
        #region Private Fields

        private PhsAlertInformationHelper helper;

        #endregion

        #region Constructors

        public PhsAlertInformation(PhsDrillModel model, IPhsDrillService service)
        {
            this.InitializeComponent();
            // The helper takes this view as its first argument, so it is created after
            // InitializeComponent and then set as DataContext for the XAML bindings.
            this.helper = new PhsAlertInformationHelper(this, model, service);
            this.DataContext = this.helper;
        }

        #endregion

        #region IView Implementation

        public void Dispose()
        {
            // Clearing DataContext detaches the XAML bindings from the helper.
            this.DataContext = null;
        }

        #endregion

        #region RoutedEventArgs

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown tunnels ahead of the DataGrid's own key handling, so a Delete press
            // can be stopped here.
            if (e.Key == Key.Delete)
            {
                var result = MessageBox.Show("Are you sure to delete this record?", "",
                                             System.Windows.MessageBoxButton.OKCancel,
                                             System.Windows.MessageBoxImage.Question);
                if (result == System.Windows.MessageBoxResult.OK)
                {
                    // Leaving the event unhandled lets the DataGrid run its built-in row deletion.
                    // Any other dialog result, including closing it, marks the event handled and
                    // stops the delete.
                    e.Handled = false;
                }
                else
                    e.Handled = true;
            }
        }

        #endregion
    }
}

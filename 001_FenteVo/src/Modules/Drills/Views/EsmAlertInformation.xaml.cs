/*
 * Code-behind for an ESM drill alert-information view: it builds a helper from the model and
 * service, hands this view to it through IEsmAlertInformation and binds it as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views {
    public partial class EsmAlertInformation : IEsmAlertInformation {
        private EsmAlertInformationHelper helper;

        public EsmAlertInformation(EsmDrillModel model, IEsmDrillService service) {
            InitializeComponent();
            helper = new EsmAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose() {
            DataContext = null;
        }

        /// <summary>
        /// Only Delete is intercepted; OK leaves the key unhandled so the grid removes the row,
        /// while Cancel handles it so the row stays.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e) {
            if ( e.Key == Key.Delete ) {            
                if ( MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK ) {
                    e.Handled = false;
                    return;
                } else {
                    e.Handled = true;
                }
            }
        }
    }
}

/*
 * Code-behind for an alert-information view of a CCS drill: it builds a helper from the model and
 * service, hands this view to it through ICcsAlertInformation and binds it as DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views {
    public partial class CcsAlertInformation : ICcsAlertInformation {
        private CcsAlertInformationHelper helper;

        public CcsAlertInformation(CcsDrillModel model, ICcsDrillService service) {
            InitializeComponent();
            helper = new CcsAlertInformationHelper(this, model, service);
            DataContext = helper;
            // The other-type field starts collapsed until ShowHideOtherField is called again.
            ShowHideOtherField(Visibility.Collapsed);
        }

        public void ShowHideOtherField(Visibility otherVisibility) {
            OtherDataStreamType.Visibility = otherVisibility;
        }

        public void Dispose() {
            DataContext = null;
        }

        /// <summary>
        /// Delete in the grid goes through only on OK; Cancel marks the key handled, so the grid
        /// keeps the row.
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

/*
 * Code-behind for the other-alert-information view: it binds to a helper built from the model and
 * service, asks for confirmation before the Delete key removes grid rows, and clears its data
 * context on Dispose.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpOtherAlertInformation : ICmpOtherAlertInformation
    {
        private CmpOtherAlertInformationHelper helper;

        public CmpOtherAlertInformation(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();

            helper = new CmpOtherAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        #region IDispose Implementation

        public void Dispose()
        {
            DataContext = null;
        }

        #endregion IDispose Implementation

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Only on OK is the key left unhandled so the DataGrid's own delete runs;
                // cancelling marks the preview event handled and the row stays.
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    e.Handled = false;
                    return;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
    }
}

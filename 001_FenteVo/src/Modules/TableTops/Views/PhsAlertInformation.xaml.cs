/*
 * Hosts the PHS alert information view, bound to a helper built from the PHS model and service. A
 * preview handler asks for confirmation before the grid's own Delete key handling may remove a
 * row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Interaction logic for PhsAlertInformation.xaml
    /// </summary>
    public partial class PhsAlertInformation : IPhsAlertInformation
    {
        private PhsAlertInformationHelper helper;

        public PhsAlertInformation(PhsTtxModel model, IPhsTtxService service)
        {
            InitializeComponent();
            helper = new PhsAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }

        /// <summary>
        /// On OK the event stays unhandled and the grid processes Delete normally. On Cancel,
        /// handling it in the preview stage keeps the key from reaching the grid. The helper is not
        /// called here.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                if (MessageBox.Show("Are you sure to delete this record?", string.Empty, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                    e.Handled = false;
                else
                    e.Handled = true;
            }
        }
    }
}

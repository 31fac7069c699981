/*
 * Binds an ESM alert view to an EsmAlertInformationHelper built from the EsmTtxModel and
 * ITtxService. Its data grid asks for confirmation before the Delete key removes a row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class EsmAlertInformation : IEsmAlertInformation
    {
        EsmAlertInformationHelper helper;

        public EsmAlertInformation(EsmTtxModel model, ITtxService service)
        {
            InitializeComponent();
            helper = new EsmAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        { 
            DataContext = null;
        }
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown reaches this handler before the grid handles Delete. OK leaves the
            // event unhandled so the grid's own row delete proceeds, and Cancel marks it handled
            // to stop it. Every other key passes through untouched.
            if (e.Key == Key.Delete)
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel,MessageBoxImage.Question)==MessageBoxResult.OK)
                    e.Handled = false;
                else
                    e.Handled = true;
        }
    }
}

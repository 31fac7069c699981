/*
 * Binds the ESM scenario-identification view to an EsmIdentifyScenariosHelper built from the
 * EsmTtxModel and IEsmTtxService. Its data grid asks for confirmation before the Delete key
 * removes a row.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class EsmIdentifyScenarios : IEsmIdentifyScenarios
    {
        EsmIdentifyScenariosHelper helper;

        public EsmIdentifyScenarios(EsmTtxModel model, IEsmTtxService service)
        {
            InitializeComponent();
            helper = new EsmIdentifyScenariosHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The tunnelling preview event fires before the grid deletes anything. OK leaves it
            // unhandled so the deletion runs, and Cancel sets Handled to block it. Other keys are
            // left alone.
            if (e.Key == Key.Delete)
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                    e.Handled = false;
                else
                    e.Handled = true;
        }
    }
}

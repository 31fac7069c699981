/*
 * Code-behind for the laboratory-sample view, bound to a helper built from the model and service,
 * with a confirmation prompt guarding the Delete key in its grid; Dispose disposes the helper.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

#pragma warning disable 1591

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpLaboratorySample : ICmpLaboratorySample
    {
        private CmpLaboratorySampleHelper helper;

        public CmpLaboratorySample(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();

            helper = new CmpLaboratorySampleHelper(this, model, service);
            DataContext = helper;
        }

        #region IDispose Implementation

        public void Dispose()
        {
            helper.Dispose();
        }

        #endregion IDispose Implementation

        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // OK leaves the event unhandled so the DataGrid deletes the selected rows; Cancel
                // marks the preview event handled, so the grid never sees the key.
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
        }
    }
}

/*
 * Code-behind for a grid view bound to a CmpEsmAlertInformationHelper built from the model and
 * service; its only logic is a confirmation before the Delete key removes grid rows, and Dispose
 * only clears the data context.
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
    public partial class CmpEsmAlertInformation : ICmpEsmAlertInformation
    {
        #region Variable Declaration

        private CmpEsmAlertInformationHelper helper;

        #endregion Variable Declaration

        #region Constructor

        public CmpEsmAlertInformation(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();

            helper = new CmpEsmAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        #endregion Constructor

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
                if (MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    // Left unhandled, the Delete key goes on to the DataGrid, whose built-in
                    // delete removes the selected rows.
                    e.Handled = false;
                    return;
                }
                else
                {
                    // Handling the tunneling preview event keeps the DataGrid from acting on
                    // Delete, so Cancel leaves the rows as they are.
                    e.Handled = true;
                }
            }
        }
    }
}

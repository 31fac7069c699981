/*
 * Shows the alert-information step, bound to a helper built from the exercise model and service
 * passed in. It asks for confirmation before a Delete key press reaches its data grid. Dispose
 * only clears the data context.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class WqmAlertInformation : UserControl, IWqmAlertInformation
    {
        private WqmAlertInformationHelper helper;
 
        /// <summary>
        /// Class constructor
        /// </summary>
        public WqmAlertInformation(WqmTtxModel model, IWqmTtxService service)
        {
            InitializeComponent();
            helper = new WqmAlertInformationHelper(this, model, service);
            DataContext = helper;
        }

        #region IView Implementation
        /// <summary>
        /// Dispose method from interface 
        /// </summary>
        public void Dispose()
        {
            DataContext = null;
        }
        #endregion

        /// <summary>
        /// PreviewKeyDown tunnels, so this runs before the grid's own Delete handling and can stop
        /// it.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Delete))
            {
                MessageBoxResult result = MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.OK)
                {
                    // Leaving the event unhandled lets the key continue to the grid, which removes
                    // the selected rows when it allows row deletion.
                    e.Handled = false;
                    return;
                }
                // On Cancel or a closed dialog, marking the event handled swallows the key so the
                // rows stay.
                e.Handled = true;
            }
        }
    }
}

/*
 * Shows the scenario-identification step, bound to a helper built from the exercise model and
 * service. Links in the view open in the system's default handler. Delete key presses in the data
 * grid need confirmation before they reach the grid. Dispose only clears the data context.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Navigation;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class WqmIdentifyScenarios : UserControl, IWqmIdentifyScenarios
    {
        private WqmIdentifyScenarioHelper helper;

        /// <summary>
        /// Class constructor
        /// </summary>
        public WqmIdentifyScenarios(WqmTtxModel model, IWqmTtxService service)
        {
            InitializeComponent();
            helper = new WqmIdentifyScenarioHelper(this, model, service);
            DataContext = helper;
        }

        /// <summary>
        /// Hyperlink event call
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute lets the operating system open the URI with its registered handler,
            // such as a browser, instead of treating it as an executable path.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            // Marking the event handled stops any further navigation for the link, so the URI
            // opens only externally.
            e.Handled = true;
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
        /// The tunneling preview event fires before the grid acts on Delete.
        /// </summary>
        private void DataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Delete))
            {
                MessageBoxResult result = MessageBox.Show("Are you sure to delete this record?", "", MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.OK)
                {
                    // Unhandled, the key goes on to the grid and deletes the selected rows.
                    e.Handled = false;
                    return;
                }
                // On Cancel, swallowing the key keeps the rows.
                e.Handled = true;
            }
        }
    }
}

/*
 * Code-behind for the alert-times grid: the constructor builds the helper, defaults an empty alert
 * time to today and binds to the helper. A Delete-key handler asks for confirmation and refuses to
 * delete alert number 1 while an alert with type id 50 holds number 2.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.UI;
using System.Linq;


namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpComponentAlertTimes : ICmpComponentAlertTimes
    {
        #region Variable Declaration

        private CmpComponentAlertTimeHelper helper;
        /// <summary>
        /// Kept so the delete handler can inspect the model's ComponentAlertTimes list.
        /// </summary>
        private CmpTtxModel _model;

        #endregion Variable Declaration

        #region Constructor

        public CmpComponentAlertTimes(CmpTtxModel model, ICmpTtxService service)
        {
            InitializeComponent();

            helper = new CmpComponentAlertTimeHelper(this, model, service);
            // Done before DataContext is set, so the bound date first shows today at midnight
            // instead of an empty value.
            if (model.ComponentAlertTime.AlertTime == null)
                model.ComponentAlertTime.AlertTime = DateTime.Today;

            this._model = model;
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
                    var alertrow = ((DataGrid)sender).SelectedItem;

                    // Example: rows numbered 1 and 2, the second with type id 50; selecting row 1
                    // and confirming shows the refusal and keeps the row. A selected item that
                    // isn't a ComponentAlertInfo never matches.
                    if (_model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTypeId == 50 && x.AlertTypeId != null && x.AlertNumber == 2) != null && (alertrow as FenteVo.Modules.Shared.Helpers.ComponentAlertInfo)?.AlertNumber == 1)
                    {
                        if (MessageBox.Show("You cannot delete this alert. A Site Characterization alert cannot be the first alert in an exercise. ", "", MessageBoxButton.OK, MessageBoxImage.Hand) == MessageBoxResult.OK)
                        {
                            e.Handled = true;
                            return;
                        }
                    }
                    else
                    {
                        // Left unhandled, the key reaches the DataGrid, whose built-in Delete
                        // removes the selected row.
                        e.Handled = false;
                        return;
                    }
                }
                else
                {
                    // Handling the preview event keeps Delete from the DataGrid, so Cancel keeps
                    // the row.
                    e.Handled = true;
                }
            }
        }
    }
}

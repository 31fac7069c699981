/*
 * Code-behind for an alert-entry view that a helper drives through ICmpComponentAlert: Show
 * methods reveal a panel, Hide methods collapse it and clear the input it holds, EnableControls
 * locks or unlocks the entry controls together, and ShowScopeInfo picks the info block for a
 * scope. Dispose releases the helper before dropping the data context.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpComponentAlert : ICmpComponentAlert
    {
        private CmpComponentAlertHelper helper;

        public void HideOtherComponentAlert()
        {
            OtherComponentAlertPanel.Visibility = Visibility.Collapsed;
            // Clearing the text as well as hiding the panel stops an earlier value from staying
            // bound once the field is hidden.
            OtherComponentAlert.Text = null;
        }

        public void ShowOtherSubComponentAlert()
        {
            OtherSubComponentAlertPanel.Visibility = Visibility.Visible;
        }

        public void HideOtherSubComponentAlert()
        {
            OtherSubComponentAlertPanel.Visibility = Visibility.Collapsed;
            OtherSubComponentAlert.Text = null;
        }

        public void ShowNumberOfAlerts()
        {
            NumberOfAlertsPanel.Visibility = Visibility.Visible;
        }

        public void HideNumberOfAlerts()
        {
            NumberOfAlertsPanel.Visibility = Visibility.Collapsed;
            NumberOfAlerts.SelectedItem = null;
        }

        public void EnableControls(bool enable)
        {
            // Chained assignment: each assignment yields enable, so all seven controls get the
            // same state, e.g. EnableControls(false) disables all of them at once.
            ComponentAlertList.IsEnabled =
            OtherComponentAlert.IsEnabled =
            SubComponentAlertList.IsEnabled =
            OtherSubComponentAlert.IsEnabled =
            NumberOfAlerts.IsEnabled =
            AddAlert.IsEnabled =
            AlertList.IsEnabled = enable;
        }

        public void ShowScopeInfo(FfsScope scope)
        {
            // A matching scope leaves exactly one info block visible; any other FfsScope value
            // leaves all three unchanged.
            if (scope == FfsScope.Basic)
            {
                BasicInfo.Visibility = Visibility.Visible;
                IntermediateInfo.Visibility = Visibility.Collapsed;
                AdvancedInfo.Visibility = Visibility.Collapsed;
            }
            else if (scope == FfsScope.Intermediate)
            {
                BasicInfo.Visibility = Visibility.Collapsed;
                IntermediateInfo.Visibility = Visibility.Visible;
                AdvancedInfo.Visibility = Visibility.Collapsed;
            }
            else if (scope == FfsScope.Advanced)
            {
                BasicInfo.Visibility = Visibility.Collapsed;
                IntermediateInfo.Visibility = Visibility.Collapsed;
                AdvancedInfo.Visibility = Visibility.Visible;
            }
        }

        #region IDispose Implementation

        public void Dispose()
        {
            helper.Dispose();
            // Clearing DataContext after disposing the helper detaches the bindings from it.
            DataContext = null;
        }

        #endregion IDispose Implementation
    }
}

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using FenteVo.Modules.Drills.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Source.Constants;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for ComponentAlert.xaml
    /// </summary>
    public partial class ComponentAlert : UserControl, IComponentAlert
    {
        /// <summary>
        /// The helper.
        /// </summary>
        private ComponentAlertHelper helper;

        /// <summary>
        /// Initializes a new instance of the ComponentAlert class.
        /// </summary>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        /// <param name="service">
        /// The service.
        /// </param>
        public ComponentAlert(FfsModel model, IFfsService service)
        {
            this.InitializeComponent();
            this.DataContext = this.helper;
        }

        /// <summary>
        /// The show other component alert.
        /// </summary>
        public void ShowOtherComponentAlert()
        {
            // Showing the panel leaves any earlier text in place.
            this.OtherComponentAlertPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The hide other component alert.
        /// </summary>
        public void HideOtherComponentAlert()
        {
            this.OtherComponentAlertPanel.Visibility = Visibility.Collapsed;
            // Hiding also clears the text, so no stale "other" entry stays behind a collapsed
            // panel.
            this.OtherComponentAlert.Text = null;
        }

        /// <summary>
        /// The show other sub component alert.
        /// </summary>
        public void ShowOtherSubComponentAlert()
        {
            this.OtherSubComponentAlertPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The hide other sub component alert.
        /// </summary>
        public void HideOtherSubComponentAlert()
        {
            this.OtherSubComponentAlertPanel.Visibility = Visibility.Collapsed;
            // Cleared on hide for the same reason as the other-component text.
            this.OtherSubComponentAlert.Text = null;
        }

        /// <summary>
        /// The show number of alerts.
        /// </summary>
        public void ShowNumberOfAlerts()
        {
            // Showing the panel keeps the current selection.
            this.NumberOfAlertsPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The hide number of alerts.
        /// </summary>
        public void HideNumberOfAlerts()
        {
            this.NumberOfAlertsPanel.Visibility = Visibility.Collapsed;
            // Clearing the selection on hide leaves no alert count behind a collapsed panel.
            this.NumberOfAlerts.SelectedItem = null;
        }

        /// <summary>
        /// The enable controls.
        /// </summary>
        /// <param name="enable">
        /// The enable.
        /// </param>
        public void EnableControls(bool enable)
        {
            // Chained assignment: all seven controls take the same value, so input is locked or
            // unlocked as one.
            this.ComponentAlertList.IsEnabled =
                this.OtherComponentAlert.IsEnabled =
                this.SubComponentAlertList.IsEnabled =
                this.OtherSubComponentAlert.IsEnabled =
                this.NumberOfAlerts.IsEnabled =
                this.AddAlert.IsEnabled =
                this.AlertList.IsEnabled = enable;
        }

        /// <summary>
        /// The show scope info.
        /// </summary>
        /// <param name="scope">
        /// The scope.
        /// </param>
        public void ShowScopeInfo(FfsScope scope)
        {
            // For each known scope, exactly one info block is visible. Any other value leaves the
            // current visibility unchanged.
            if (scope == FfsScope.Basic)
            {
                this.BasicInfo.Visibility = Visibility.Visible;
                this.IntermediateInfo.Visibility = Visibility.Collapsed;
                this.AdvancedInfo.Visibility = Visibility.Collapsed;
            }
            else if (scope == FfsScope.Intermediate)
            {
                this.BasicInfo.Visibility = Visibility.Collapsed;
                this.IntermediateInfo.Visibility = Visibility.Visible;
                this.AdvancedInfo.Visibility = Visibility.Collapsed;
            }
            else if (scope == FfsScope.Advanced)
            {
                this.BasicInfo.Visibility = Visibility.Collapsed;
                this.IntermediateInfo.Visibility = Visibility.Collapsed;
                this.AdvancedInfo.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // The helper is disposed only when one is set. The DataContext is cleared either way.
            if (this.helper != null)
            {
                this.helper.Dispose();
            }

            // dispose of all necessary objects allocated
            this.DataContext = null;
        }
    }
}

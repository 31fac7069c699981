namespace FenteVo.Modules.TableTops.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using FenteVo.Modules.TableTops.Helpers;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;
    using FenteVo.Source.Constants;

    /// <summary>
    /// This provides the Component Alert page of the CMP Ccs Simulation
    /// </summary>
    public partial class CmpComponentAlert : UserControl, ICmpComponentAlert
    {
        #region Fields

        /// <summary>
        /// The helper.
        /// </summary>
        private CmpComponentAlertHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CmpComponentAlert"/> class.
        /// Initializes a new instance of the <see cref="CmpComponentAlert"/> class.
        /// </summary>
        /// <param name="model">
        /// The main model
        /// </param>
        /// <param name="service">
        /// The service.
        /// </param>
        public CmpComponentAlert(CmpTtxModel model, ITtxService service)
        {
            this.InitializeComponent();
            this.DataContext = this.helper;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Show the other Component Alert field
        /// </summary>
        public void ShowOtherComponentAlert()
        {
            // Showing only changes visibility. The field holds whatever text it had, which is
            // empty after a matching hide.
            this.OtherComponentAlertPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hide the other Component Alert field
        /// </summary>
        public void HideOtherComponentAlert()
        {
            this.OtherComponentAlertPanel.Visibility = Visibility.Collapsed;
            // Hiding also clears the typed text so a hidden field keeps no stale value.
            this.OtherComponentAlert.Text = null;
        }

        /// <summary>
        /// Show the other sub Component Alert field
        /// </summary>
        public void ShowOtherSubComponentAlert()
        {
            this.OtherSubComponentAlertPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hide the other sub Component Alert field
        /// </summary>
        public void HideOtherSubComponentAlert()
        {
            this.OtherSubComponentAlertPanel.Visibility = Visibility.Collapsed;
            // Hiding also clears the typed text so a hidden field keeps no stale value.
            this.OtherSubComponentAlert.Text = null;
        }

        /// <summary>
        /// Show the number of alerts field
        /// </summary>
        public void ShowNumberOfAlerts()
        {
            this.NumberOfAlertsPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Hide the number of alerts field
        /// </summary>
        public void HideNumberOfAlerts()
        {
            this.NumberOfAlertsPanel.Visibility = Visibility.Collapsed;
            // The selection is cleared along with the panel, so a hidden count keeps no value.
            this.NumberOfAlerts.SelectedItem = null;
        }

        /// <summary>
        /// Enable controls for editing
        /// </summary>
        /// <param name="enable">
        /// The enable.
        /// </param>
        public void EnableControls(bool enable)
        {
            // The chained assignment gives all seven controls the same enabled state in one
            // statement.
            this.ComponentAlertList.IsEnabled = this.OtherComponentAlert.IsEnabled = this.SubComponentAlertList.IsEnabled
                                                   =
                                                   this.OtherSubComponentAlert.IsEnabled =
                                                   this.NumberOfAlerts.IsEnabled =
                                                   this.AddAlert.IsEnabled = this.AlertList.IsEnabled = enable;
        }

        /// <summary>
        /// This method shows the info for the scope of alert given
        /// </summary>
        /// <param name="scope">
        /// The scope: basic, intermediate, or advanced
        /// </param>
        public void ShowScopeInfo(FfsScope scope)
        {
            // Exactly one of the three info panels is shown for a known scope. Any other value
            // leaves all three panels as they were.
            if (scope == FfsScope.Basic)
            {
                this.BasicInfo.Visibility = Visibility.Visible;
                this.IntermediateInfo.Visibility = this.AdvancedInfo.Visibility = Visibility.Collapsed;
            }
            else if (scope == FfsScope.Intermediate)
            {
                this.IntermediateInfo.Visibility = Visibility.Visible;
                this.BasicInfo.Visibility = this.AdvancedInfo.Visibility = Visibility.Collapsed;
            }
            else if (scope == FfsScope.Advanced)
            {
                this.AdvancedInfo.Visibility = Visibility.Visible;
                this.BasicInfo.Visibility = this.IntermediateInfo.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public void Dispose()
        {
            // The helper may be null, so it is disposed only when set. The binding is cleared
            // either way.
            if (this.helper != null)
            {
                this.helper.Dispose();
            }

            this.DataContext = null;
        }

        #endregion
    }
}

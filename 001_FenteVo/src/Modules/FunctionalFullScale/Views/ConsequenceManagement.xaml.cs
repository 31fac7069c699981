namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using FenteVo.Modules.FunctionalFullScale.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for ConsequenceManagement.xaml
    /// </summary>
    public partial class ConsequenceManagement : UserControl, IConsequenceManagement
    {
        /// <summary>
        /// The helper.
        /// </summary>
        private ConsequenceManagementHelper helper;

        /// <summary>
        /// Initializes a new instance of the ConsequenceManagement class.
        /// </summary>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        /// <param name="service">
        /// The service.
        /// </param>
        public ConsequenceManagement(FfsModel model, IFfsService service)
        {
            this.InitializeComponent();
            // The helper receives this view, the shared model and the service. It drives the
            // panels through IConsequenceManagement.
            this.helper = new ConsequenceManagementHelper(this, model, service);
            this.DataContext = this.helper;
        }

        /// <summary>
        /// The show other response type.
        /// </summary>
        public void ShowOtherResponseType()
        {
            // Showing the panel keeps any text typed earlier.
            this.OtherResponsePartnerPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// The hide other response type.
        /// </summary>
        public void HideOtherResponseType()
        {
            this.OtherResponsePartnerPanel.Visibility = Visibility.Collapsed;
            // Cleared on hide so no stale other-partner entry stays behind a collapsed panel.
            this.OtherResponsePartner.Text = null;
        }

        /// <summary>
        /// Show/hide conditional sections (panels).
        /// </summary>
        /// <param name="showSiteCharacterization">Site characterization panel switch.</param>
        /// <param name="showWqm">WQM panel switch.</param>
        /// <param name="showCcsOrPhs">CCS or PHS panel switch.</param>
        /// <param name="showResponsePartner">Response partner panel switch.</param>
        /// <param name="showLaboratorySampleAnalysis">Laboratory sample analysis panel switch.</param>
        public void ShowSections(bool showSiteCharacterization, bool showWqm, bool showCcsOrPhs, bool showResponsePartner, bool showLaboratorySampleAnalysis)
        {
            // Each of the five panels is set on every call, so the caller must pass the full state
            // each time. A false collapses the panel but leaves its content.
            this.SiteCharacterizationPanel.Visibility = showSiteCharacterization ? Visibility.Visible : Visibility.Collapsed;
            this.WqmPanel.Visibility = showWqm ? Visibility.Visible : Visibility.Collapsed;
            // One panel serves both CCS and PHS.
            this.CcsPanel.Visibility = showCcsOrPhs ? Visibility.Visible : Visibility.Collapsed;
            this.ResponsePartnerPanel.Visibility = showResponsePartner ? Visibility.Visible : Visibility.Collapsed;
            this.LaboratorySampleAnalysisPanel.Visibility = showLaboratorySampleAnalysis ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // The helper is disposed before the DataContext is cleared, while bindings still point
            // at it.
            this.helper.Dispose();

            // dispose of all necessary objects allocated
            this.DataContext = null;
        }
    }
}

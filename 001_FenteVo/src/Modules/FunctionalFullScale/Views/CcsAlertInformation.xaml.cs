namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using FenteVo.Modules.FunctionalFullScale.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for CcsAlertInformation.xaml
    /// </summary>
    public partial class CcsAlertInformation : UserControl, ICcsAlertInformation
    {
        /// <summary>
        /// Built with this view, so the helper can call ShowHideOtherField.
        /// </summary>
        private readonly CcsAlertInformationHelper helper;

        /// <summary>
        /// Initializes a new instance of the CcsAlertInformation class.
        /// </summary>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        /// <param name="service">The '<see cref="IFfsService" />'.</param>
        public CcsAlertInformation(FfsModel model, IFfsService service)
        {
            this.InitializeComponent();
            // The helper receives this view along with the shared model and service.
            this.helper = new CcsAlertInformationHelper(this, model, service);
            this.DataContext = this.helper;
            // The other data-stream field starts collapsed and appears only when
            // ShowHideOtherField is called with Visible.
            this.ShowHideOtherField(Visibility.Collapsed);
        }

        /// <summary>
        /// The show hide other field.
        /// </summary>
        /// <param name="otherVisibility">
        /// The other visibility.
        /// </param>
        public void ShowHideOtherField(Visibility otherVisibility)
        {
            // Only the visibility changes. Text already typed stays in the box and its binding.
            this.OtherDataStreamType.Visibility = otherVisibility;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // dispose of all necessary objects allocated
            this.DataContext = null;
        }
    }
}

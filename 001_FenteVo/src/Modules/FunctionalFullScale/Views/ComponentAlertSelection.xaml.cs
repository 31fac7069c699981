namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.Drills.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for ComponentAlertSelection.xaml
    /// </summary>
    public partial class ComponentAlertSelection : UserControl, IComponentAlertSelection
    {
        /// <summary>
        /// The helper.
        /// </summary>
        private ComponentAlertHelper helper;

        /// <summary>
        /// Initializes a new instance of the ComponentAlertSelection class.
        /// </summary>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        /// <param name="service">
        /// The service.
        /// </param>
        public ComponentAlertSelection(FfsModel model, IFfsService service)
        {
            this.InitializeComponent();
            // Same helper type as the component alert view, here given this selection view.
            this.helper = new ComponentAlertHelper(this, model, service);
            this.DataContext = this.helper;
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

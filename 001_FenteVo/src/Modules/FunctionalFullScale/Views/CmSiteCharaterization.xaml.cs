namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.FunctionalFullScale.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for CmSiteCharaterization.xaml
    /// </summary>
    public partial class CmSiteCharaterization : UserControl, ICmSiteCharaterization
    {
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private CmSiteCharaterizationHelper helper;

        /// <summary>
        /// Initializes a new instance of the CmSiteCharaterization class.
        /// </summary>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        public CmSiteCharaterization(FfsModel model, IFfsService service)
        {
            this.InitializeComponent();
            // The helper receives this view, the shared model and the service.
            this.helper = new CmSiteCharaterizationHelper(this, model, service);
            this.DataContext = this.helper;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // Clearing the DataContext detaches the bindings from the helper. The helper itself is
            // not disposed here.
            this.DataContext = null;
        }
    }
}

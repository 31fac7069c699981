namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.FunctionalFullScale.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Modules.FunctionalFullScale.Services;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for CmLaboratorySample.xaml
    /// </summary>
    public partial class CmLaboratorySample : UserControl, ICmLaboratorySample
    {
        /// <summary>
        /// Set once in the constructor and disposed in Dispose.
        /// </summary>
        private CmLaboratorySampleHelper helper;
        
        /// <summary>
        /// Initializes a new instance of the CmLaboratorySample class.
        /// </summary>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        public CmLaboratorySample(FfsModel model, IFfsService service)
        {
            this.InitializeComponent();
            // The helper receives this view, the shared model and the service.
            this.helper = new CmLaboratorySampleHelper(this, model, service);
            this.DataContext = this.helper;
        }

        /// <summary>
        /// The dispose.
        /// </summary>
        public void Dispose()
        {
            // Releases the helper. The DataContext is left as it is.
            this.helper.Dispose();
        }
    }
}

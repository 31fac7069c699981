namespace FenteVo.Modules.TableTops.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.TableTops.Helpers;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;

    /// <summary>
    /// This view provides the Component Alert Seletion Page in the CMP Ccs simulation
    /// </summary>
    public partial class CmpComponentAlertSelection : UserControl, ICmpComponentAlertSelection
    {
        /// <summary>
        /// The helper
        /// </summary>
        private CmpComponentAlertHelper helper;

        /// <summary>
        /// Initializes a new instance of the <see cref="CmpComponentAlertSelection"/> class.
        /// Initializes a new instance of the <see cref="CmpComponentAlertSelection"/> class.
        /// </summary>
        /// <param name="model">
        /// The main model
        /// </param>
        /// <param name="service">
        /// The service
        /// </param>
        public CmpComponentAlertSelection(CmpTtxModel model, ICmpTtxService service)
        {
            this.InitializeComponent();
            // The helper receives this view together with the model and service, and becomes the
            // binding source.
            this.helper = new CmpComponentAlertHelper(this, model, service);
            this.DataContext = this.helper;
        }

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public void Dispose()
        {
            // The helper is disposed before the binding is cleared, so the view never stays bound
            // to a disposed helper.
            this.helper.Dispose();
            this.DataContext = null;
        }
    }
}

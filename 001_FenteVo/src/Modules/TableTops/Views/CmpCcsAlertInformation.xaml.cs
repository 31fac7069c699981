namespace FenteVo.Modules.TableTops.Views
{
    using System.Windows;
    using System.Windows.Controls;

    using FenteVo.Modules.TableTops.Helpers;
    using FenteVo.Modules.TableTops.Models;
    using FenteVo.Modules.TableTops.Services;

    /// <summary>
    /// This provides the CMP CCS Alert initial information form
    /// </summary>
    public partial class CmpCcsAlertInformation : UserControl, ICmpCcsAlertInformation
    {
        #region Fields

        /// <summary>
        /// The CMP CCS alert information helper.
        /// </summary>
        private CmpCcsAlertInformationHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CmpCcsAlertInformation"/> class.
        /// Initializes a new instance of the <see cref="CmpCcsAlertInformation"/> class.
        /// </summary>
        /// <param name="model">
        /// The main model
        /// </param>
        /// <param name="service">
        /// The service
        /// </param>
        public CmpCcsAlertInformation(CmpTtxModel model, ICmpTtxService service)
        {
            this.InitializeComponent();
            // Named elements exist only after InitializeComponent, which is why the helper and the
            // visibility call come after it.
            this.helper = new CmpCcsAlertInformationHelper(this, model, service);
            this.DataContext = this.helper;
            // The other-data-stream field starts collapsed until ShowHideOtherField is called
            // again.
            this.ShowHideOtherField(Visibility.Collapsed);
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// hide/Show the other data stream field
        /// </summary>
        /// <param name="otherVisibility">
        /// The hide Visibility.
        /// </param>
        public void ShowHideOtherField(Visibility otherVisibility)
        {
            this.OtherDataStreamType.Visibility = otherVisibility;
        }

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        public void Dispose()
        {
            // Only the binding is cleared here; the helper is not disposed.
            this.DataContext = null;
        }

        #endregion
    }
}

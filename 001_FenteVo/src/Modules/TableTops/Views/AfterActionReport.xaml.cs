namespace FenteVo.Modules.TableTops.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.TableTops.Helpers;
    using FenteVo.Modules.TableTops.Models;

    /// <summary>
    /// The after-action report.
    /// </summary>
    public partial class AfterActionReport : UserControl, IAfterActionReport
    {
        #region Fields

        /// <summary>
        /// The after-action report helper.
        /// </summary>
        private AfterActionReportHelper helper;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AfterActionReport"/> class. 
        /// </summary>
        /// <param name="model">
        /// The model.
        /// </param>
        public AfterActionReport(TtxModel model)
        {
            InitializeComponent();
            // The helper is built after InitializeComponent so it receives this view with its
            // named elements already created. It then becomes the binding source.
            this.helper = new AfterActionReportHelper(this, model);
            this.DataContext = this.helper;
        }

        #endregion

        #region Public Methods and Operators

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

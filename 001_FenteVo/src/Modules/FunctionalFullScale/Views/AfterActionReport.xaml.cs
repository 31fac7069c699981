namespace FenteVo.Modules.FunctionalFullScale.Views
{
    using System.Windows.Controls;

    using FenteVo.Modules.FunctionalFullScale.Helpers;
    using FenteVo.Modules.FunctionalFullScale.Models;
    using FenteVo.Source.UI;

    /// <summary>
    /// Interaction logic for AfterActionReport.xaml
    /// </summary>
    public partial class AfterActionReport : UserControl, IAfterActionReport
    {
        /// <summary>
        /// Created in the constructor. The helper gets this view, the document helper and the
        /// shared model.
        /// </summary>
        private AfterActionReportHelper helper;

        /// <summary>
        /// Initializes a new instance of the AfterActionReport class.
        /// </summary>
        /// <param name="docHelper">The '<see cref="IAfterActionReportDocumentHelper" />'.</param>
        /// <param name="model">The '<see cref="FfsModel" />'.</param>
        public AfterActionReport(IAfterActionReportDocumentHelper docHelper, FfsModel model)
        {
            // The controls are built first, so bindings attach to them once the DataContext is
            // set.
            this.InitializeComponent();
            this.helper = new AfterActionReportHelper(this, docHelper, model);
            // Controls bind to the helper, not to the model directly.
            this.DataContext = this.helper;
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

using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using Loya.Dameer;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    ///     Interaction logic for WqmDrillInformation.xaml
    /// </summary>
    public partial class WqmDrillInformation : UserControl, IWqmDrillInformation
    {
        /// <summary>
        ///     Initializes a new instance of
        ///     <see cref="WqmDrillInformation"/> class.
        /// </summary>
        public WqmDrillInformation(WqmDrillModel model, IWqmDrillService service)
        {
            InitializeComponent();
            // The helper is held only through DataContext, so clearing DataContext drops this
            // view's only reference to it.
            this.DataContext = new WqmDrillInformationHelper(this, model, service);
        }

        /// <summary>
        ///     When the object is no longer used, the object is disposed
        /// </summary>
        public void Dispose()
        {
            // Detaches the bindings from the helper.
            (DataContext as System.IDisposable)?.Dispose();
            this.DataContext = null;
        }
    }
}

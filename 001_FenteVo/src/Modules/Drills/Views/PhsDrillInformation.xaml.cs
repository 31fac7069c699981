/*
 * Binds a drill-information user control to a PhsDrillInformationHelper built from the drill model
 * and service. The view keeps no field of its own for the helper.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsDrillInformation.xaml
    /// </summary>
    public partial class PhsDrillInformation : UserControl, IPhsDrillInformation
    {
        public PhsDrillInformation(PhsDrillModel model, IPhsDrillService service)
        {
            InitializeComponent();
            DataContext = new PhsDrillInformationHelper(this, model, service);
        }

        public void Dispose()
        {
            (DataContext as System.IDisposable)?.Dispose();
            DataContext = null;
        }
    }
}

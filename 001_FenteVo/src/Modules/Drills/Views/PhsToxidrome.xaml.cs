/*
 * Binds a toxidrome user control to a PhsToxidromeHelper made from the drill model and service,
 * holding the helper only through DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsToxidrome.xaml
    /// </summary>
    public partial class PhsToxidrome : UserControl, IPhsToxidrome
    {
        public PhsToxidrome(PhsDrillModel model, IPhsDrillService service)
        {
            InitializeComponent();
            DataContext = new PhsToxidromeHelper(this, model, service);
        }

        public void Dispose()
        {
            // Clears DataContext, detaching the bindings from the helper.
            DataContext = null;
        }
    }
}

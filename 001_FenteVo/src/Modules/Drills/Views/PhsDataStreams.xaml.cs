/*
 * Hosts a user control whose bindings resolve against a PhsDataStreamHelper built from the
 * caller's drill model and service. Dispose releases that helper and detaches it from the view.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsDataStreams.xaml
    /// </summary>
    public partial class PhsDataStreams : UserControl, IPhsDataStreams
    {
        private readonly PhsDataStreamHelper helper;

        public PhsDataStreams(PhsDrillModel model, IPhsDrillService service)
        {
            InitializeComponent();
            // Created after InitializeComponent, so the view handed to the helper already has its
            // XAML elements built.
            this.helper = new PhsDataStreamHelper(this, model, service);
            DataContext = helper;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

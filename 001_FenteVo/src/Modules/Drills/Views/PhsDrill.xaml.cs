/*
 * Exercise page for PHS drills with a fixed title and a PhsDrillHelper bound as DataContext. One
 * constructor creates the helper with no arguments; the other passes it a drill id and a step.
 */
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for PhsDrill.xaml
    /// </summary>
    public partial class PhsDrill : Exercise, IPhsDrill
    {
        private readonly PhsDrillHelper helper;

        public PhsDrill()
        {
            SetTitle("PHS Drill Development and Documentation");
            helper = new PhsDrillHelper(this);
            DataContext = helper;
        }

        /// <summary>
        /// Same setup as the parameterless constructor, except that drillId and step are forwarded
        /// to the helper.
        /// </summary>
        public PhsDrill(int drillId, int step)
        {
            SetTitle("PHS Drill Development and Documentation");
            helper = new PhsDrillHelper(this, drillId, step);
            DataContext = helper;
        }

        public override void Dispose()
        {
            // Disposes the helper before dropping the DataContext binding to it.
            helper.Dispose();
            DataContext = null;
        }
    }
}

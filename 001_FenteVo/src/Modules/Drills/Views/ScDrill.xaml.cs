/*
 * Exercise-based drill view that builds a ScDrillHelper and uses it as DataContext, either fresh
 * or for a given drill id and step. Both constructors set the title before the helper is created,
 * and Dispose releases the helper, then clears the binding.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Views
{
    public class ScDrill : Exercise, IScDrill
    {
        private ScDrillHelper helper;

        public ScDrill()
        {
            SetTitle("SC Drill Development and Documentation");
            helper = new ScDrillHelper(this);
            this.DataContext = helper;
            
        }

        public ScDrill(int drillId,int step)
        {
            SetTitle("SC Drill Development and Documentation");
            this.helper = new ScDrillHelper(this, drillId,step);
            this.DataContext = helper;
        }

        public override void Dispose()
        {
            this.helper.Dispose();
            this.DataContext = null;
        }

    }
}

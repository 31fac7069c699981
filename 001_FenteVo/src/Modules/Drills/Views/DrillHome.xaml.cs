/*
 * Drill home view that creates a DrillHomeHelper around itself, binds it as DataContext, and
 * disposes it before unbinding on Dispose.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using System.Windows.Threading;

namespace FenteVo.Modules.Drills.Views
{
	public partial class DrillHome : IDrillHome
	{
		private DrillHomeHelper helper;

        public DrillHome()
        {
            InitializeComponent();
            helper = new DrillHomeHelper(this);
            DataContext = helper;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

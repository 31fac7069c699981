/*
 * User control for choosing a lab termination point, bound to a ScLabTerminationPointHelper that
 * receives this view, the drill model and the service. The show and hide methods toggle the panel
 * for another termination point. Hiding also empties that panel's text box, so text typed earlier
 * does not stay behind once the panel collapses.
 */
using FenteVo.Modules.Drills.Models;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Services;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScLabTerminationPoint.xaml
    /// </summary>
    public partial class ScLabTerminationPoint : UserControl,IScLabTerminationPoint
    {
        private ScLabTerminationPointHelper helper;
        public ScLabTerminationPoint(ScDrillModel model,IScDrillService service)
        {
            InitializeComponent();
            helper = new ScLabTerminationPointHelper(this,model,service);
            this.DataContext = helper;
        }

        public void Dispose()
        {
            this.DataContext = null;
        }

        public void ShowOtherTerminationPoint()
        {
            this.OtherTerminationPointPanel.Visibility = System.Windows.Visibility.Visible;
        }

        public void HideOtherTerminationPoint()
        {
            this.OtherTerminationPointPanel.Visibility = System.Windows.Visibility.Collapsed;
            this.OtherTerminationPoint.Text = null;
        }
    }
}

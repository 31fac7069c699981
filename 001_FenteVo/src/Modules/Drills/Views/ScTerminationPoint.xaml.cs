/*
 * User control for choosing a termination point, bound to a ScTerminationPointHelper built from
 * this view, the drill model and the service. The panel for another termination point starts
 * hidden, and the show and hide methods toggle it. Dispose releases the helper, then unbinds.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Validators;



namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScTerminationPoint.xaml
    /// </summary>
    public partial class ScTerminationPoint : UserControl, IScTerminationPoint
    {
        private ScTerminationPointHelper helper;

        public ScTerminationPoint(ScDrillModel model, IScDrillService service)
        {
            InitializeComponent();
            helper = new ScTerminationPointHelper(this, model,service);
            this.DataContext = helper;
            // Runs after the helper is bound, so the control always opens with the extra panel
            // collapsed and its text box emptied.
            this.HideOtherTerminationPoint();
        }

        public void Dispose()
        {
            helper.Dispose();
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

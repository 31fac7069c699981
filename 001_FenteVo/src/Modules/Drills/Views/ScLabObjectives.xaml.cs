/*
 * User control that lists lab objectives and binds to a ScLabObjectivesHelper built from this view
 * and the drill model. SelectObjective makes the given objective the list's selected item, and
 * Dispose releases the helper before unbinding.
 */
using System.Windows.Controls;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Views
{
    /// <summary>
    /// Interaction logic for ScLabObjectives.xaml
    /// </summary>
    public partial class ScLabObjectives : UserControl,IScLabObjectives
    {
        private ScLabObjectivesHelper helper;

        public ScLabObjectives(ScDrillModel model)
        {
            InitializeComponent();
            helper = new ScLabObjectivesHelper(this,model);
            this.DataContext = helper;
        }

        public void SelectObjective(PritavikScLabObjective objective)
        {
            this.list.SelectedItem = objective;
        }

        public void Dispose()
        {
            this.helper.Dispose();
            this.DataContext = null;
        }
    }

}

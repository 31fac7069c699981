/*
 * Lets the user pick drill objectives from a list bound to an IdentifyObjectivesHelper, which is
 * given this view, the model and the drill service. SetDefaults swaps between an ScDrill layout
 * and one shared by every other type. SelectObjective moves the list selection from code.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Source;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.Drills.Helpers;

namespace FenteVo.Modules.Drills.Views
{
	public partial class IdentifyObjectives : UserControl, IIdentifyObjectives
    {
        private IdentifyObjectivesHelper helper;
		public IdentifyObjectives()
		{
		}

		public IdentifyObjectives(DrillModel model, 
                                  IDrillService service)
		{
			InitializeComponent();
		    helper = new IdentifyObjectivesHelper(this, model, service);
            this.DataContext = helper;
		}

        public void SetDefaults(ExerciseType exerciseType)
        {
            // Both layouts are collapsed first, so after the branch exactly one is visible
            // whatever was shown before. Every type other than ScDrill gets allotherdrill.
            this.allotherdrill.Visibility = System.Windows.Visibility.Collapsed;
            this.scdrill.Visibility = System.Windows.Visibility.Collapsed;

            if (exerciseType == ExerciseType.ScDrill)
            {
                this.scdrill.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.allotherdrill.Visibility = System.Windows.Visibility.Visible;
            }
        }
        
        public void SelectObjective(PritavikObjective objective)
        {
            // Setting SelectedItem from code raises the same selection change as a user click, so
            // bindings on the list react to it.
            this.list.SelectedItem = objective;
        }

        public void Dispose()
        {
            this.helper.Dispose();
            this.DataContext = null;
        }
	}
}

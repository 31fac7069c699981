/*
 * Shows the hot wash screen for a drill. The view binds to a HotWashHelper built from this view
 * and the model, not to the model itself. SetDefaults switches among three panels according to the
 * exercise type.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Source.Constants;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.Drills.Helpers;

namespace FenteVo.Modules.Drills.Views
{
	public partial class HotWash : UserControl, IHotWash
	{
		private HotWashHelper helper;

		public HotWash(DrillModel model)
		{
            InitializeComponent();            
            // The helper gets both this view and the model. Binding to the helper means XAML paths
            // resolve against its members rather than against DrillModel.
            helper = new HotWashHelper(this, model);
            DataContext = helper;            
        }

        /// <summary>
        /// Exactly one panel ends up visible for the five listed types. EsmDrill and WqmDrill share
        /// esmHotwash, CcsDrill and ScDrill share ccsHotwash, and PhsDrill gets phsHotwash. Any
        /// other type leaves visibility as it was, since nothing is reset first.
        /// </summary>
        public void SetDefaults(ExerciseType exerciseType)
        {
            if (exerciseType == ExerciseType.EsmDrill)
            {
                this.esmHotwash.Visibility = System.Windows.Visibility.Visible;
                this.ccsHotwash.Visibility = System.Windows.Visibility.Collapsed;
                this.phsHotwash.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (exerciseType == ExerciseType.CcsDrill)
            {
                this.ccsHotwash.Visibility = System.Windows.Visibility.Visible;
                this.esmHotwash.Visibility = System.Windows.Visibility.Collapsed;
                this.phsHotwash.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (exerciseType == ExerciseType.PhsDrill)
            {
                this.phsHotwash.Visibility = System.Windows.Visibility.Visible;
                this.esmHotwash.Visibility = System.Windows.Visibility.Collapsed;
                this.ccsHotwash.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (exerciseType == ExerciseType.WqmDrill)
            {
                this.esmHotwash.Visibility = System.Windows.Visibility.Visible;
                this.ccsHotwash.Visibility = System.Windows.Visibility.Collapsed;
                this.phsHotwash.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (exerciseType == ExerciseType.ScDrill)
            {
                this.ccsHotwash.Visibility = System.Windows.Visibility.Visible;
                this.esmHotwash.Visibility = System.Windows.Visibility.Collapsed;
                this.phsHotwash.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public void Dispose()
        {
            // Clearing DataContext detaches the bindings from the helper.
            DataContext = null;
        }
    }
}

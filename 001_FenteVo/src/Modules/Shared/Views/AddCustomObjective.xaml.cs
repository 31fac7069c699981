/*
 * Code-behind for a control that edits a custom objective. The constructor wraps a new model and
 * the given exercise settings in a helper, makes that helper the binding source, then applies
 * table-top defaults. Dispose releases the helper and clears the binding.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Source.Models;

using ExerciseType = FenteVo.Source.Constants.ExerciseType;
using Exercise = FenteVo.Source.Constants.Exercise;

namespace FenteVo.Modules.Shared.Views
{
	/// <summary>
	/// Interaction logic for AddCustomObjective.xaml
	/// </summary>
	public partial class AddCustomObjective : UserControl, IAddCustomObjective
	{
		private AddCustomObjectiveHelper helper;

		public AddCustomObjective(ExerciseType type, bool listOnlyMainObjectives, int exerciseId, bool isViewMode)
		{
			this.InitializeComponent();
			this.helper = new AddCustomObjectiveHelper(
				this,
				new AddCustomObjectiveModel(),
				type,
				listOnlyMainObjectives,
				exerciseId,
				isViewMode);

			this.DataContext = this.helper;
			// SetDefaults writes through this.helper, so it must run after the helper is created.
			this.SetDefaults();
		}

		private void SetDefaults()
		{
			// If this is TTX mode, there are no sub objectives
			if (ApplicationModel.Exercise == Source.Constants.Exercise.TableTop)
			{
				// Table-top exercises have no sub objectives, so the objective is forced to be a
				// main one and the type and parent controls are hidden.
				this.helper.Model.IsMainObjective = true;

				this.LblType.Visibility = Visibility.Collapsed;
				this.LblParent.Visibility = Visibility.Collapsed;
				this.TypePanel.Visibility = Visibility.Collapsed;
				this.ParentList.Visibility = Visibility.Collapsed;
			}
		}

		public void Dispose()
		{
			this.helper.Dispose();
			this.DataContext = null;
		}
	}
}

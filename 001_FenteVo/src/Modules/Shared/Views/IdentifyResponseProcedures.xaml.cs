/*
 * Code-behind for a view that binds to a helper built around the given exercise model. Callers
 * pass the exercise kind to SetDefaults, which shows the matching instruction text.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Shared.Views
{
	/// <summary>
	/// Interaction logic for IdentifyResponseProcedures.xaml
	/// </summary>
	public partial class IdentifyResponseProcedures : UserControl, IIdentifyResponseProcedures
	{
		private IdentifyResponseProceduresHelper helper;

		public IdentifyResponseProcedures(BaseExerciseModel model)
		{
			this.InitializeComponent();

			this.helper = new IdentifyResponseProceduresHelper(this, model);

			this.DataContext = this.helper;
		}

		public void SetDefaults(Source.Constants.Exercise exercise)
		{
			// All four texts are hidden first, so at most one is visible afterward. Drilltext2 is
			// never shown here, and any exercise other than the three tested leaves every text
			// hidden.
			Drilltext1.Visibility = Visibility.Collapsed;
			Drilltext2.Visibility = Visibility.Collapsed;

			Fsftext.Visibility = Visibility.Collapsed;
			TtxText.Visibility = Visibility.Collapsed;

			if (exercise == Source.Constants.Exercise.FullScaleFunctional)
				Fsftext.Visibility = Visibility.Visible;
			else if (exercise == Source.Constants.Exercise.Drill)
				Drilltext1.Visibility = Visibility.Visible;
			else if (exercise == Source.Constants.Exercise.TableTop)
				TtxText.Visibility = Visibility.Visible;
		}

		public void Dispose()
		{
			this.DataContext = null;
		}
	}
}

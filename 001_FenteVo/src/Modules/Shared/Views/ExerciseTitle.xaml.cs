using System.Collections.Generic;
using System.Windows;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;

using ExerciseType = FenteVo.Source.Constants.ExerciseType;

namespace FenteVo.Modules.Shared.Views
{
	/// <summary>
	/// Interaction logic for ExerciseTitle.xaml
	/// </summary>
	public partial class ExerciseTitle : Window, IPopup
	{
		private ExerciseTitleHelper helper;

		public ExerciseTitle(IExerciseTitleService service, List<PritavikExerciseType> typeList)
		{
			this.InitializeComponent();

			this.helper = new ExerciseTitleHelper(this, service, new ExerciseTitleModel { ExerciseTypeList = typeList });

			this.DataContext = this.helper;
		}

		/// <summary>
		/// For a page that starts one exercise type: the list holds that type alone, already
		/// chosen, so Save can read the checked type.
		/// </summary>
		public ExerciseTitle(IExerciseTitleService service, ExerciseType type)
		{
			this.InitializeComponent();

			this.helper = new ExerciseTitleHelper(this, service, new ExerciseTitleModel { ExerciseTypeList = new List<PritavikExerciseType> { new PritavikExerciseType { Id = (int)type, Name = type.ToString(), IsChecked = true } } });

			this.DataContext = this.helper;
		}

		public void DisplayPopup()
		{
			this.Owner = Application.Current.MainWindow;
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			// Owner and startup location must be set before ShowDialog for centring to apply. The
			// call blocks until the window closes.
			ShowDialog();
			return;
		}

		public void ClosePopup()
		{
			Close();
			// Cleared after Close so the closed window stops binding to the helper.
			DataContext = null;
		}
	}
}

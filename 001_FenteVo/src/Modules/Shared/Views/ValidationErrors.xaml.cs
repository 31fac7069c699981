/*
 * Code-behind for a dialog that shows validation errors for the given model through a helper used
 * as its binding source.
 */
using System.Windows;
using FenteVo.Modules.Shared.Helpers;

namespace FenteVo.Modules.Shared.Views
{
	/// <summary>
	/// Interaction logic for ValidationErrors.xaml
	/// </summary>
	public partial class ValidationErrors : Window, IPopup
	{
		private ValidationErrorsHelper helper;

		public ValidationErrors(object model)
		{
			this.InitializeComponent();
			this.helper = new ValidationErrorsHelper(this, model);
			this.DataContext = this.helper;
		}

		public void DisplayPopup()
		{
			this.Owner = Application.Current.MainWindow;
			this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			// ShowDialog blocks, so DisplayPopup returns only after the window has closed, whether
			// through ClosePopup or by the user.
			ShowDialog();
			return;
		}

		public void ClosePopup()
		{
			Close();
			DataContext = null;
		}
	}
}

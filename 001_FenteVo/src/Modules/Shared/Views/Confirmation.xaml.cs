/*
 * Code-behind for a view that shows a fixed completion message, with the given text inserted as
 * the name of what was completed; Dispose only clears the DataContext.
 */
using System.Windows.Controls;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Views
{
	/// <summary>
	/// Interaction logic for Confirmation.xaml
	/// </summary>
	public partial class Confirmation : UserControl, IView
	{
		public Confirmation(string confirmMessage)
		{
			this.InitializeComponent();

			this.ConfirmMessage.Text = string.Format("You have successfully completed this {0}. You may now save your results by clicking on the 'Save' button.", confirmMessage);
		}

		public void Dispose()
		{
			this.DataContext = null;
		}
	}
}

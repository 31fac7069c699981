/*
 * Code-behind that creates a SeminarHomeHelper for this control, binds it as the DataContext, and
 * on Dispose disposes the helper and then clears the binding.
 */
using System.Windows;
using System.Windows.Controls;

using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Source.Utilities;


namespace FenteVo.Modules.SeminarWorkshops.Views
{
    /// <summary>
    /// Interaction logic for SeminarHome.xaml
    /// </summary>
    public partial class SeminarHome : UserControl, ISeminarHome
	{
		private SeminarHomeHelper helper;
		
		public SeminarHome()
		{
			InitializeComponent();
			// The helper is given this control as its view, so it is built after
			// InitializeComponent and before the binding below.
			helper = new SeminarHomeHelper(this);
			DataContext = helper;
		}

		public void Dispose()
		{
			helper.Dispose();
			DataContext = null;
		}
	}
}

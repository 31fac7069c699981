/*
 * Code-behind that creates a WorkshopHomeHelper for this control and binds it as the DataContext;
 * Dispose disposes the helper, then sets the DataContext to null so bindings release it.
 */
using System.Windows;
using System.Windows.Controls;

using FenteVo.Modules.SeminarWorkshops.Helpers;
using FenteVo.Source.Utilities;


namespace FenteVo.Modules.SeminarWorkshops.Views
{
    /// <summary>
    /// Interaction logic for WorkshopHome.xaml
    /// </summary>
    public partial class WorkshopHome : UserControl, IWorkshopHome
	{
		private WorkshopHomeHelper helper;
		
		public WorkshopHome()
		{
			InitializeComponent();
			helper = new WorkshopHomeHelper(this);
			DataContext = helper;
		}
		
		public void Dispose()
		{
			helper.Dispose();
			DataContext = null;
		}
	}
}

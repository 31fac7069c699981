/*
 * Binds an ESM scenario introduction directly to the EsmTtxModel and opens an EsmNote popup from
 * its button. Dispose drops the model as binding source.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class EsmScenarioIntro : IEsmScenarioIntro
    {
        public EsmScenarioIntro(EsmTtxModel model)
        {
            InitializeComponent();
            DataContext = model; 
        }

        public void Dispose()
        {
            DataContext = null;
        }

		private void Button_Click(object sender, RoutedEventArgs e)
		{
			// Each click creates and shows a new EsmNote.
			Shared.Views.IPopup popup = new EsmNote();
			popup.DisplayPopup();
		}
    }
}

/*
 * Binds a scenario introduction straight to the CmpTtxModel, with no helper in between, and opens
 * a CmpNote popup when its button is clicked. Dispose drops the model as binding source.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class CmpScenarioIntro : ICmpScenarioIntro
    {
        public CmpScenarioIntro(CmpTtxModel model)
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
            // A new CmpNote is created and shown on every click.
            Shared.Views.IPopup popup = new CmpNote();
            popup.DisplayPopup();
        }
    }
}

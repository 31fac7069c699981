/*
 * Hosts a view whose bindings read straight from the given EsmDrillModel; Dispose clears
 * DataContext so those bindings let go of the model.
 */
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public partial class EsmScenarioIntro : UserControl, IEsmScenarioIntro, IView
    {
         public EsmScenarioIntro(EsmDrillModel model)
		{
			InitializeComponent();
			DataContext = model;            
		}

        public void Dispose()
        {
            DataContext = null;
        }
    }
}

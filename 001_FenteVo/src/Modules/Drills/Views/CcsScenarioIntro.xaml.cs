/*
 * Intro view for a CCS scenario that binds the drill model directly as DataContext and unbinds it
 * on Dispose.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views {
    public partial class CcsScenarioIntro : ICcsScenarioIntro {
        public CcsScenarioIntro(CcsDrillModel model) {
            InitializeComponent();
            DataContext = model;
        }

        public void Dispose() {
            DataContext = null;
        }
    }
}

using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// Writes and opens the scenario document of the current TTX (and the SC lab scenario).
    /// </summary>
    public partial class ReviewScenario : UserControl, IReviewScenario
    {
        private ReviewScenarioHelper helper;

        public ReviewScenario(TtxModel model)
        {
            InitializeComponent();
            helper = new ReviewScenarioHelper(this, model);
            DataContext = helper;
            // The lab scenario is written from an SC model only.
            LabScenario.Visibility = model is ScTtxModel ? Visibility.Visible : Visibility.Collapsed;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

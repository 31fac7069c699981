/*
 * View for reviewing the exercise scenario; its bindings come from a helper built over this view
 * and the model.
 */
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public partial class ReviewScenario : IReviewScenario
    {
        private readonly ReviewScenarioHelper helper;
        public ReviewScenario(FfsModel model)
        {
            InitializeComponent();
            helper = new ReviewScenarioHelper(this, model);
            DataContext = helper;
        }
        /// <summary>
        /// Clearing the DataContext drops the bindings to the helper; the helper itself is not
        /// disposed.
        /// </summary>
        public void Dispose()
        {
            DataContext = null;
        }
    }
}

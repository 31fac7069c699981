/*
 * Backs the controller/evaluator orientation view with a ControllerEvaluatorOrientationHelper
 * built from the TtxModel. The helper serves as binding source until Dispose clears the
 * DataContext.
 */
using System.Windows.Controls;
using FenteVo.Modules.TableTops.Helpers;
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Views
{
    public partial class ControllerEvaluatorOrientation : IControllerEvaluatorOrientation
    {
        ControllerEvaluatorOrientationHelper helper;

        public ControllerEvaluatorOrientation(TtxModel model)
        {
            InitializeComponent();
            helper = new ControllerEvaluatorOrientationHelper(this, model);
            DataContext = helper;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}

/*
 * Connects the controller and evaluator orientation view to a TtxModel through the base helper,
 * and adds no behaviour of its own.
 */
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class ControllerEvaluatorOrientationHelper : BaseViewHelper<IControllerEvaluatorOrientation, TtxModel>
    {
        public ControllerEvaluatorOrientationHelper(IControllerEvaluatorOrientation view, TtxModel model)
            : base(view, model)
        {
        }
    }
}

/*
 * Connects the controller/evaluator orientation view to the shared FfsModel through
 * BaseViewHelper, adding no commands, properties or logic of its own.
 */
using FenteVo.Source.Events;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class ControllerEvaluatorOrientationHelper : BaseViewHelper<Views.IControllerEvaluatorOrientation, FfsModel>
    {
        public ControllerEvaluatorOrientationHelper(Views.IControllerEvaluatorOrientation view, FfsModel model)
            : base(view, model)
        {
            
        }
    }
}

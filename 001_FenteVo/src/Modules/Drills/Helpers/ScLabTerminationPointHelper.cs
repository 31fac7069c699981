/*
 * Records which lab termination point the drill uses, and shows the extra "other" input only for
 * the point with id 4.
 */
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ScLabTerminationPointHelper : BaseViewHelper<IScLabTerminationPoint, ScDrillModel>
    {
        public ICommand SelectTerminationPoint { get; set; }

        public ScLabTerminationPointHelper(IScLabTerminationPoint view, ScDrillModel model, IDrillService service) : base(view, model)
        {
            SelectTerminationPoint = new ActionCommand(HandleSelectTerminationPoint);            
            // Reapplies the saved choice on load. When no point matches the stored id,
            // FirstOrDefault yields null, and the handler just hides the other input.
            HandleSelectTerminationPoint(Model.LabTerminationPoints.FirstOrDefault(x => x.Id == Model.ScDrillDetail.ScLabTerminationPointId));            
        }

        private void HandleSelectTerminationPoint(object parameter)
        {
            // A null parameter hides the other input but leaves the stored id unchanged.
            if (parameter != null)
            {
                var selectedTerminationPoint = (PritavikScLabTerminationPoint)parameter;
                Model.ScDrillDetail.ScLabTerminationPointId = selectedTerminationPoint.Id;

                if (selectedTerminationPoint.Id == 4)
                    View.ShowOtherTerminationPoint();
                else
                    View.HideOtherTerminationPoint();
            }
            else
            {
                View.HideOtherTerminationPoint();
            }
        }
    }
}

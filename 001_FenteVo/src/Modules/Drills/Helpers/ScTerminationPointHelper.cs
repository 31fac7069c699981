/*
 * Finds the termination point whose Id equals the SC drill detail's TerminationPointId, returning
 * null when none matches.
 */
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.UI;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public partial class ScTerminationPointHelper : BaseViewHelper<IScTerminationPoint, ScDrillModel>
    {

        private PritavikTerminationPoint GetTerminationPoint()
        {
            // Model.ScDrillDetail is read here, so it must be set before this runs.
            var point = Model.TerminationPoints.FirstOrDefault(
                    x => x.Id == Model.ScDrillDetail.TerminationPointId);
            return point;
        }
    }
}

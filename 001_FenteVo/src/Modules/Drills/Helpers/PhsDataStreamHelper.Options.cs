/*
 * Returns the loaded event detection systems whose Id is absent from the selected systems.
 */
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public partial class PhsDataStreamHelper : BaseViewHelper<IPhsDataStreams, PhsDrillModel>
    {
        private IEnumerable<PritavikPhsEventDetectionSystem> GetUnneededOptions()
        {
            // Matching is by Id only, and each candidate scans the whole selected list, so the
            // cost grows with both sizes.
            var systems = Model.EventDetectionSystems.Where(item =>
                !Model.SelectedEventDetectionSystems.Any(x => x.Id == item.Id)).ToList();
            return systems;
        }

    }
}

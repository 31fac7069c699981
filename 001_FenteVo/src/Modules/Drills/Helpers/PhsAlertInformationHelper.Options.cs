/*
 * Offers every event detection system loaded on the PHS drill model as an alert option, returned
 * as a new list built by ToList rather than the model's own collection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    public partial class PhsAlertInformationHelper : BaseViewHelper<IPhsAlertInformation, PhsDrillModel>
    {


        private IEnumerable<PritavikPhsEventDetectionSystem> GetEventDetectionSystemOptions()
        {
            var systems = Model.EventDetectionSystems.ToList();
            return systems;
        }
    }
}

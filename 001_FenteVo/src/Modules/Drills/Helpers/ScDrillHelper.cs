/*
 * Binds the generic drill helper to the SC drill's view, model, service and validator types
 * without adding behaviour.
 */
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Drills.Validators;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;

namespace FenteVo.Modules.Drills.Helpers
{
    public class ScDrillHelper : DrillHelper<IScDrill, ScDrillModel, ScDrillService, ScDrillModelValidator>
    {}
}

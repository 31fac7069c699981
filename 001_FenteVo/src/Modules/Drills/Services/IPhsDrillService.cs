/*
 * Drill service contract for PhsDrillModel that adds CopyPhsDrillAlert over PritavikPhsDrillAlert
 * records.
 */
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Services
{
    public interface IPhsDrillService : IDrillService, Shared.Services.IExerciseModelService<Models.PhsDrillModel>
    {
        PritavikPhsDrillAlert CopyPhsDrillAlert(PritavikPhsDrillAlert alert);
    }
}

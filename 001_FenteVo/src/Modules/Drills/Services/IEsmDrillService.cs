/*
 * Drill service contract for EsmDrillModel that adds CopyEsmDrillAlert over PritavikEsmDrill
 * records.
 */
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Services
{
    public interface IEsmDrillService : IDrillService, Shared.Services.IExerciseModelService<Models.EsmDrillModel>
    {
        PritavikEsmDrill CopyEsmDrillAlert(PritavikEsmDrill drill);
    }
}

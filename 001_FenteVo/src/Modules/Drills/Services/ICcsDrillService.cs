/*
 * Drill service contract for CcsDrillModel that adds CopyCcsDrillAlert over PritavikCcsDrill
 * records.
 */
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Services
{
    public interface ICcsDrillService : IDrillService, Shared.Services.IExerciseModelService<Models.CcsDrillModel>
    {
        PritavikCcsDrill CopyCcsDrillAlert(PritavikCcsDrill alert);
    }
}

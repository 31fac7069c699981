using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Services
{
    public interface IWqmDrillService : IDrillService, Shared.Services.IExerciseModelService<Models.WqmDrillModel>
    {
        /// <summary>
        /// Takes and returns a PritavikWqmDrill, so the result can take the place of its argument.
        /// </summary>
        PritavikWqmDrill CopyWqmDetail(PritavikWqmDrill wqmDrill);
    }
}

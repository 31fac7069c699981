/*
 * Adds no members; it joins ITtxService with IExerciseModelService over EsmTtxModel.
 */
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public interface IEsmTtxService : ITtxService, Shared.Services.IExerciseModelService<EsmTtxModel>
    {
    }
}

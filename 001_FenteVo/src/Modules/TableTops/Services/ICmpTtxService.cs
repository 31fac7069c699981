/*
 * Adds no members; it joins ITtxService with IExerciseModelService over CmpTtxModel.
 */
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public interface ICmpTtxService : ITtxService, Shared.Services.IExerciseModelService<CmpTtxModel>
    {
    }
}

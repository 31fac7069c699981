/*
 * Ccs tabletop service: the shared tabletop operations plus the CcsTtxModel lifecycle, adding no
 * members.
 */
using FenteVo.Modules.TableTops.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public interface ICcsTtxService : ITtxService, Shared.Services.IExerciseModelService<CcsTtxModel>
    {
    }
}

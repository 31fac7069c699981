/*
 * Sc tabletop service that adds scope lookup by id and activities, which a flag selects as lab or
 * not.
 */
using System.Collections.ObjectModel;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public interface IScTtxService : ITtxService, Shared.Services.IExerciseModelService<ScTtxModel>
    {
        PritavikTtxScope GetScope(int id);
        ObservableCollection<PritavikTtxActivity> GetActivities(bool isLab);
    }
}

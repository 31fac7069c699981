using System.Collections.ObjectModel;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public interface IWqmTtxService : ITtxService, Shared.Services.IExerciseModelService<WqmTtxModel>
    {
        ObservableCollection<PritavikTtxWqmAlarmParameter> GetWaterQualityParameters();
        ObservableCollection<PritavikAlarmParameter> GetPritavikAlarmParameters();
        /// <summary>
        /// Takes and returns a PritavikTtxWqmDetail, so the result can take the place of its argument.
        /// </summary>
        PritavikTtxWqmDetail CopyWqmDetail(PritavikTtxWqmDetail wqmDetail);
    }
}

using System.Collections.ObjectModel;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Services
{
    /// <summary>
    /// Besides the list of selected qualities, the other quality comes back as a separate string.
    /// </summary>
    public interface ICcsTtxService : ITtxService, Shared.Services.IExerciseModelService<CcsTtxModel>
    {
        ObservableCollection<PritavikAestheticQuality> GetSelectedAestheticQualities(int ttxCcsId);
        string GetOtherAestheticQuality(int ttxCcsId);
    }
}

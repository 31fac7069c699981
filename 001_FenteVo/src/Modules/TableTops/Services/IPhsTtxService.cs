using System.Collections.ObjectModel;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Services
{
    /// <summary>
    /// Two GetToxidromes overloads: one with no filter and one taking an array of ids.
    /// </summary>
    public interface IPhsTtxService : ITtxService, Shared.Services.IExerciseModelService<PhsTtxModel>
    {
        ObservableCollection<PritavikPhsToxidrome> GetToxidromes();
        ObservableCollection<PritavikPhsToxidrome> GetToxidromes(int[] edsIds);
        /// <summary>
        /// Takes and returns a PritavikTtxPhsDetail, so the result can take the place of its argument.
        /// </summary>
        PritavikTtxPhsDetail CopyDetail(PritavikTtxPhsDetail phsDetail);
    }
}

/*
 * Links an event detection system to the current PHS exercise, skips it if it is already linked,
 * and adds the saved link to the model's list.
 */
using System.Linq;
using FenteVo.Modules.Shared.Commands;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.ViewModels;
using FenteVo.Modules.TableTops.Commands;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Operations;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Commands;
using FenteVo.Source.Configuration;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class PhsDataStreamHelper :
        BaseViewHelper<IPhsDataStreams, PhsTtxModel>
    {
        #region Methods: Private

        private void AddEventDetectionSystem(PritavikPhsTtxEventDetectionSystem item)
        {
            // Compares each link's PhsTtxEventDetectionSystemId with the item's Id, so adding the
            // same system twice does nothing.
            if (Model.TtxPhsEventDetectionSystems.Any(x => x.PhsTtxEventDetectionSystemId == item.Id)) return;

            PritavikTtxPhsEventDetectionSystem ds = RepositoryService.AddTtxPhsDataStreams(Model.Ttx.Id, item);

            // A null result from the repository leaves the model list unchanged.
            if (ds == null) return;

            Model.TtxPhsEventDetectionSystems.Add(ds);             
        }
        #endregion
    }
}

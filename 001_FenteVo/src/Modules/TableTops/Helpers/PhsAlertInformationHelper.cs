/*
 * Loads the selected PHS detail after clearing the values. It resolves the detail's event
 * detection system, writes it back onto the detail, refreshes the response plan, and updates the
 * scenario header when an alert cause is set.
 */
using System.Linq;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.ViewModels;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class PhsAlertInformationHelper :
        BaseViewHelper<IPhsAlertInformation, PhsTtxModel>
    {
        #region Methods: Private

        private void LoadDetails()
        {
            ClearValues();
            PritavikTtxPhsDetail detail = Model.SelectedDetail;
            // Example: a stored system id that is not in the returned list gives null, so the
            // first listed system is used instead; an empty list leaves the detail's system
            // unchanged.
            var dataSystem = RepositoryService.GetPhsEventDetectionSystems(detail.Id).FirstOrDefault(a => a.Id == detail.PhsTtxEventDetectionSystemId);
            if(dataSystem == null) dataSystem = RepositoryService.GetPhsEventDetectionSystems(detail.Id).FirstOrDefault();

            if (dataSystem != null)
            {
                detail.PhsTtxEventDetectionSystemId = dataSystem.Id;
                detail.PhsTtxEventDetectionSystem = dataSystem;
            }
            UpdateResponsePlanCommand.Execute(this);
            if(detail.AlertCause != null) UpdateScenarioHeader(detail.AlertCause);
        }

        #endregion
    }
}

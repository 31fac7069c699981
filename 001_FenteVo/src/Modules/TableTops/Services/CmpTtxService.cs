/*
 * Saves and reloads the component alerts of a CMP tabletop exercise. InsertComponents turns the
 * selected components into alert rows tied to the exercise's first CMP entry. It writes them
 * through InsertUpdate under the exercise profile context, then rebuilds the selection from what
 * is stored. UpdateComponentList maps each stored row back to display info using the lookup
 * configuration.
 */
using System.Collections.Generic;
using System.Linq;
using FenteVo.Modules.Report.Services;
using FenteVo.Modules.Shared.Commands;
using FenteVo.Modules.Shared.Configurations;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.ExtensionMethods;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public class CmpTtxService : TtxService, ICmpTtxService
    {
        #region Methods: Public

        public void InsertComponents(CmpTtxModel model)
        {
            // Both methods read PritavikTtxCms[0], so the exercise needs at least one CMP entry
            // before either is called.
            var modelComp = model.SelectedCmpComps.Select(selectedCmpComp => new PritavikTtxCmComponentAlert
            {
                TtxCmId = model.Ttx.PritavikTtxCms[0].Id, 
                ComponentAlertId = selectedCmpComp.AlertTypeId, 
                ComponentAlertOther = selectedCmpComp.AlertDescription
            }).ToList();

            InsertUpdate(model.Ttx.PritavikTtxCms[0].Id, modelComp,Context.ExerciseProfile);
            model.SelectedCmpComps.Clear();

            UpdateComponentList(model);
        }

        public void UpdateComponentList(CmpTtxModel model)
        {
            model.SelectedCmpComps.Clear();
            // Find returns the stored alerts for that CMP entry, so the rebuilt list reflects
            // saved rows, not the earlier selection.
            var cmp = Find<PritavikTtxCmComponentAlert>(x => x.TtxCmId == model.Ttx.PritavikTtxCms[0].Id);

            // For the default Pritavik and default Other alert ids, Id holds the row's own
            // ComponentAlertOther text and Type stays null. Any other id takes its Id text from
            // the lookup. Its Type is the first alarm type whose description matches the lookup's
            // type text, ignoring case and surrounding spaces.
            var items =
                cmp.ToList().Select(
                    a => new ComponentAlertInfo
                             {
                                 AlertTypeId = a.ComponentAlertId,
                                 AlertDescription = a.ComponentAlertOther,
                                 Id = a.ComponentAlertId ==
                                      SceHelper.GetComponentAlertId(
                                          Configuration.Current.LookUp, LookUpConstants.DefaultPritavikValue) ||
                                      a.ComponentAlertId ==
                                      SceHelper.GetComponentAlertId(
                                          Configuration.Current.LookUp, LookUpConstants.DefaultOtherValue)
                                          ? a.ComponentAlertOther
                                          : SceHelper.GetComponentAlertText(
                                              Configuration.Current.LookUp, a.ComponentAlertId),
                                 Type =
                                     a.ComponentAlertId ==
                                     SceHelper.GetComponentAlertId(
                                         Configuration.Current.LookUp, LookUpConstants.DefaultPritavikValue) ||
                                     (a.ComponentAlertId ==
                                      SceHelper.GetComponentAlertId(
                                          Configuration.Current.LookUp, LookUpConstants.DefaultOtherValue))
                                         ? null
                                         : model.AlarmTypes.FirstOrDefault(
                                             x =>
                                             x.Description.ToLower()
                                                  .Trim()
                                                  .Equals(
                                                      SceHelper.GetComponentTypeText(
                                                          Configuration.Current.LookUp, a.ComponentAlertId).
                                                          ToLower().Trim()))
                             });

            model.SelectedCmpComps.AddRange(items);
        }

        #endregion
    }
}

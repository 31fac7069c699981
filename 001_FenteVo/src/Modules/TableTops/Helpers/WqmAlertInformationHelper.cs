/*
 * Drives the WQM alert information view. It loads a scenario alert's details, syncs the alarm
 * parameter selection between the model and the list box, and records newly selected parameters on
 * the active alert. Scenario-number and alert-number changes both end in LoadDetails. LoadDetails
 * sets LoadingTabIndex to the model's tab index while it runs and resets it to 0 at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Necessary;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.ExtensionMethods;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class WqmAlertInformationHelper :
        BaseViewHelper<IWqmAlertInformation, WqmTtxModel>
    {
        #region Events

        private void LoadDetails(object parameter)
        {
            LoadingTabIndex = Model.TabIndex;
            // With no parameter, the model's SelectedDetail is used; otherwise the scenario is
            // found by the parameter's ScenarioNumber, then the detail within it by AlertNumber.
            PritavikTtxWqmDetail d = parameter == null
                                 ? Model.SelectedDetail
                                 : (Model.Ttx.PritavikTtxWqms.FirstOrDefault(
                                     a => a.ScenarioNumber == ((PritavikTtxWqmDetail) parameter).ScenarioNumber).PritavikTtxWqmDetails.FirstOrDefault(
                                         a => a.AlertNumber == ((PritavikTtxWqmDetail) parameter).AlertNumber));

            ClearDetails();

            // No detail have been selected yet
            if (d == null) return;

            // Only the detail's alarm parameters whose ids exist in Model.AlarmParameters are
            // used, and each is added to SelectedParameters at most once.
            foreach (var q in d.PritavikTtxWqmAlarmParameters.Where(q => Model.AlarmParameters.Any(n => n.Id == q.AlarmParameterId)))
            {
                if (Model.SelectedParameters.All(x => x.Id != q.AlarmParameterId))
                    Model.SelectedParameters.Add(Model.AlarmParameters.FirstOrDefault(n => n.Id == q.AlarmParameterId));
            }

            if (Model.SelectedParameters.Count != 0)
            {
                //select all selected parameters in list
                var listBox = (System.Windows.Controls.ListBox) view.GetControl("lstAlarmParameters");
                foreach (var item in Model.SelectedParameters)
                {
                    listBox.SelectedItems.Add(item);
                } 
            }

            UpdateScenarioHeader(d.AlertCause);
            UpdateResponsePlanCommand.Execute(this);

            LoadingTabIndex = 0;
        }

        private void SelectedAlertNumberChanged(object parameter)
        {
            LoadDetails(parameter);
        }

        private void SelectedScenarioNumberChanged(object parameter)
        {
            // In the Full view type, choosing a scenario also moves the alert number to that
            // scenario's first alert before details load; other view types and a null parameter
            // skip this.
            if (CurrentViewType == ScenarioType.Full && parameter != null)
            {
                var firstAlert = Model.Alerts.FirstOrDefault(
                    a => a.ScenarioNumber == ((PritavikTtxWqmDetail) parameter).ScenarioNumber);
                if (firstAlert != null)
                    Model.PritavikTtxWqmDetail.AlertNumber = firstAlert.AlertNumber;
            }

            LoadDetails(parameter);
        }

        /// <summary>
        /// Rebuilds SelectedParameters from the active alert's stored alarm parameters and drops
        /// ids not found in AlarmParameters; with no active alert the list stays empty.
        /// </summary>
        private void LoadParameters()
        {
            Model.SelectedParameters.Clear();

            if (Model.ActiveAlert == null) return;

            foreach (PritavikTtxWqmAlarmParameter q in Model.ActiveAlert.PritavikTtxWqmAlarmParameters)
            {
                PritavikAlarmParameter p = Model.AlarmParameters.FirstOrDefault(n => n.Id == q.AlarmParameterId);

                if (p != null) Model.SelectedParameters.Add(p);
            }
        }

        /// <summary>
        /// Records each item of the list selection on the active alert. A row matching the item,
        /// the selected detail's TtxWqmId and its AlertNumber is kept; otherwise a new row is
        /// added.
        /// </summary>
        private void UpdateSelectedParameters(IList selectedParameters)
        {
            ClearValues();

            foreach (LookUpModel item in selectedParameters)
            {
                PritavikTtxWqmAlarmParameter q = Model.ActiveAlert.PritavikTtxWqmAlarmParameters.FirstOrDefault(
                    x =>
                    x.AlarmParameterId == item.Id 
                    && x.TtxWqmDetail.TtxWqmId == SelectedDetail.TtxWqmId 
                    && x.TtxWqmDetail.AlertNumber == SelectedDetail.AlertNumber);

                // A found row whose AlarmParameterId is 0 counts as missing, so a new row is added
                // next to it.
                if (q == null || q.AlarmParameterId == 0)
                {
                    q = new PritavikTtxWqmAlarmParameter
                    {
                        AlarmParameterId = item.Id,
                        TtxWqmDetailId = Model.ActiveAlert.Id,
                        OtherParameter = item.Id == Model.AlarmParameters.OtherId
                        && (Model.SelectedParameters.SingleOrDefault(x => x.Id == Model.AlarmParameters.OtherId) != null)
                                         ? item.ExtraNotes
                                         : String.Empty
                    };
                    Model.ActiveAlert.PritavikTtxWqmAlarmParameters.Add(q);
                }
                // The item is added only after its row is handled, so the Other check above sees
                // the selection from before this item.
                if (!Model.SelectedParameters.Contains(item)) Model.SelectedParameters.Add(item);
            }
        }
        #endregion

    }
}

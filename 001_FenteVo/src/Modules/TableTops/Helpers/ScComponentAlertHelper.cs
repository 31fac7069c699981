/*
 * Manages the alarm part of an ScTtx exercise form: the alarm type, its sub alarm types, a
 * facility type, and which location block is visible. The handlers that take an int id treat 0 as
 * "restore the value already stored on Model.ScTtx or Model.ScParameter". That lets the
 * constructor replay saved choices in order: alarm type first, then the single or multi sub-type
 * handler depending on the stored alarm type, then facility type. Choosing a different alarm type
 * wipes the dependent fields and reloads the sub alarm types from the service. SetLocations shows
 * at most one location block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Collections.ObjectModel;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Events;
using System.Windows;
using FenteVo.Source.Validators;
using FenteVo.Source.Constants;
using FenteVo.Modules.Shared.Views;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class ScComponentAlertHelper : BaseViewHelper<IScComponentAlert, ScTtxModel>
    {
        private IScTtxService service;
        /// <summary>
        /// Holds the text for the chosen alarm type; the property raises a change notification.
        /// </summary>
        private string description;

        public ICommand SelectAlarmType { get; set; }
        public ICommand SelectSingleSubAlarmType { get; set; }
        public ICommand SelectMultiSubAlarmType { get; set; }
        public ICommand SelectFacilityType { get; set; }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; NotifyPropertyChanged("Description"); }
        }

        public ScComponentAlertHelper(IScComponentAlert view, ScTtxModel model, IScTtxService service)
            : base(view, model)
        {
            this.service = service;
            // Runs before the commands exist and uses the stored alarm type, if there is one.
            this.SetLocations(0);
            this.SelectAlarmType = new ActionCommand(HandleSelectAlarmType);
            this.SelectSingleSubAlarmType = new ActionCommand(HandleSelectSubAlarmType);
            this.SelectMultiSubAlarmType = new ActionCommand(HandleSelectMultiSubAlarmType);
            this.SelectFacilityType = new ActionCommand(HandleSelectFacilityType);

            // A boxed 0 is not null, so this takes the restore path in HandleSelectAlarmType
            // rather than the SetLocations-only path.
            this.HandleSelectAlarmType(0);

            // A stored alarm type of 162 uses the single-choice sub-type handler. Any other value,
            // or none, uses the multi-choice handler, which ignores its argument.
            if (Model.ScTtx != null && Model.ScTtx.AlarmTypeId != null && Model.ScTtx.AlarmTypeId.Value == 162)
            {
                this.HandleSelectSubAlarmType(0);
            }
            else
            {
                this.HandleSelectMultiSubAlarmType(0);
            }

            this.HandleSelectFacilityType(0);
        }

        private void SetLocations(int type)
        {
            // Every block is collapsed first, so at most the one chosen below is visible.
            Model.ScWqmVisibility = Visibility.Collapsed;
            Model.ScCcsVisibility = Visibility.Collapsed;
            Model.ScEsmVisibility = Visibility.Collapsed;
            Model.ScPhsVisibility = Visibility.Collapsed;
            Model.ScOtherVisibility = Visibility.Collapsed;

            // A type of 0 falls back to the stored AlarmTypeId. For example, SetLocations(0) with
            // a stored 160 shows ScCcsVisibility. Values other than 159 to 162 leave all five
            // blocks collapsed.
            if (type == 0 && Model.ScTtx != null && Model.ScTtx.AlarmTypeId != null)
            {
                type = Model.ScTtx.AlarmTypeId.Value;
            }

            if (type == 159)
            {
                Model.ScWqmVisibility = Visibility.Visible;
            }
            else if (type == 160)
            {
                Model.ScCcsVisibility = Visibility.Visible;
            }
            else if (type == 161)
            {
                this.Model.ScPhsVisibility = Visibility.Visible;
            }
            else if (type == 162)
            {
                Model.ScEsmVisibility = Visibility.Visible;
            }
        }

        private void HandleSelectAlarmType(object parameter)
        {
            if (parameter != null)
            {
                int id = (int)parameter;
                bool keepSelection = false;
                // With a stored id, 0 restores it and keeps the dependent fields. With no stored
                // id, id stays 0, the fields are cleared and AlarmTypeId becomes 0.
                if (id == 0)
                {
                    if (Model.ScTtx.AlarmTypeId != null)
                    {
                        id = (int)Model.ScTtx.AlarmTypeId;
                        keepSelection = true;
                    }
                }

                // A real change, for example from 159 to 160, resets the station, location,
                // sampling point, facility type, other-parameter text and ScParameter data. It
                // also unchecks each current sub alarm type before the list is replaced.
                if (!keepSelection)
                {
                    Model.ScTtx.WqmStation = string.Empty;
                    Model.ScTtx.Location = string.Empty;
                    Model.ScTtx.SamplingPointId = null;
                    Model.ScTtx.FacilityTypeId = null;
                    Model.OtherAlarmParameter = string.Empty;
                    Model.ScParameter = new PritavikTtxScParameter();
                    Model.ScParameters = new ObservableCollection<PritavikTtxScParameter>();

                    foreach (PritavikAlarmType subAlarmType in Model.SubAlarmTypes)
                    {
                        subAlarmType.IsChecked = false;
                    }
                }

                Model.ScTtx.AlarmTypeId = id;

                if (Model.ScTtx.AlarmTypeId != null && Model.ScTtx.AlarmTypeId != 0)
                {
                    // AlarmTypes must contain an entry with this id. Otherwise FirstOrDefault
                    // returns null and reading Description throws.
                    Description = Model.AlarmTypes.FirstOrDefault(x => x.Id == Model.ScTtx.AlarmTypeId).Description;

                    if (Model.ScTtx.AlarmTypeId == 162)
                    {
                        if (Model.IsRpScopeEnabled || Model.IsLabScopeEnabled)
                        {
                            // For 162, when IsRpScopeEnabled or IsLabScopeEnabled is set, the text
                            // from "Important Note" onward is cut. The description must contain
                            // that marker: IndexOf returns -1 otherwise, and Remove throws.
                            string description = Description.Remove(Description.IndexOf("Important Note"));
                            Description = description;
                        }
                    }
                }

                // The existing collection is cleared and refilled from the service for this id,
                // including id 0.
                Model.SubAlarmTypes.Clear();
                ObservableCollection<PritavikAlarmType> alarmTypes = service.GetSubAlarmTypes(id);
                foreach (PritavikAlarmType newAlarmType in alarmTypes)
                {
                    Model.SubAlarmTypes.Add(newAlarmType);
                }

                View.ShowHideSubAlarmType(id);
                // The other-parameter field is hidden after each alarm type choice. The sub-type
                // handlers reopen it when needed.
                View.ShowHideSubAlarmOther(false);
                SetLocations(id);
            }
            else
            {
                // A null parameter changes nothing on the model and only refreshes visibility from
                // the stored alarm type.
                SetLocations(0);
            }
        }

        private void HandleSelectSubAlarmType(object parameter)
        {
            // Hidden first, so it stays hidden unless the 179 check below reopens it.
            View.ShowHideSubAlarmOther(false);
            if (parameter != null)
            {
                int id = (int)parameter;
                // 0 restores the stored SubAlarmTypeId. If none is stored, id stays 0 and nothing
                // is written, because only positive ids are stored.
                if (id == 0)
                {
                    if (Model.ScParameter.SubAlarmTypeId != null)
                    {
                        id = (int)Model.ScParameter.SubAlarmTypeId;
                    }
                }

                if (id > 0)
                {
                    Model.ScParameter.SubAlarmTypeId = id;
                }

                // 179 shows the other field and returns early, so OtherAlarmParameter keeps its
                // text. Any other id clears it.
                if (id == 179)
                {
                    View.ShowHideSubAlarmOther(true);
                    return;
                }

                Model.OtherAlarmParameter = string.Empty;
            }
        }

        private void HandleSelectMultiSubAlarmType(object parameter)
        {
            // The parameter is ignored; the state comes from the IsChecked flags. Only the first
            // entry with id 170 or 174 counts, so if both are present the later one's check state
            // has no effect.
            PritavikAlarmType selectOthers = Model.SubAlarmTypes
                .FirstOrDefault(x => x.Id == 170 || x.Id == 174);

            // First finds the same entry as selectOthers. The null check keeps First from throwing
            // when neither id is in the list.
            if (selectOthers != null && Model.SubAlarmTypes.First(x => x.Id == 170 || x.Id == 174).IsChecked)
            {
                View.ShowHideSubAlarmOther(true);
            }
            else
            {
                Model.OtherAlarmParameter = string.Empty;
                View.ShowHideSubAlarmOther(false);
            }
        }

        private void HandleSelectFacilityType(object parameter)
        {
            // Follows the HandleSelectSubAlarmType pattern: 0 restores the stored FacilityTypeId
            // and positive ids are stored. 7 shows the other-facility field and keeps
            // FacilityTypeOther; any other id clears it.
            View.ShowHideFacilityTypeOther(false);
            if (parameter != null)
            {
                int id = (int)parameter;
                if (id == 0)
                {
                    if (Model.ScTtx.FacilityTypeId != null)
                    {
                        id = (int)Model.ScTtx.FacilityTypeId;
                    }
                }

                if (id > 0)
                {
                    Model.ScTtx.FacilityTypeId = id;
                }

                if (id == 7)
                {
                    View.ShowHideFacilityTypeOther(true);
                    return;
                }

                Model.ScTtx.FacilityTypeOther = String.Empty;
            }
        }
    }
}

/*
 * Drives the site-characterization part of a view bound to a CmpTtxModel. A component alert id
 * decides which of five panels is shown, through visibility flags on the model, and which pick
 * list is filled from the model's detail records. Picking a station or facility writes its two
 * strings back into Model.TtxCmSc, so the order of values inside each Tuple matters. Picking a new
 * component empties those site fields, reruns SetDefault with the new id and reattaches the
 * matching alert. A second command sets ShowResponseOther from the chosen response partners.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Helpers
{   
    public class CmpSiteCharaterizationHelper : BaseViewHelper<ICmpSiteCharaterization, CmpTtxModel>
    {
        #region Private Fields

        private ICmpTtxService service;

        #endregion

        private bool showResponseOther;

        public bool ShowResponseOther 
        {
            get { return showResponseOther; }
            set
            {
                showResponseOther = value;
                NotifyPropertyChanged("ShowResponseOther");
            }
        }

        private Tuple<string, string> selectedStation;

        /// <summary>
        /// Item1 is the station and Item2 the location. Setting null only clears the binding and
        /// leaves the values already stored in TtxCmSc unchanged.
        /// </summary>
        public Tuple<string, string> SelectedStation
        {
            get { return selectedStation; }
            set 
            { 
                selectedStation = value; 
                NotifyPropertyChanged("SelectedStation");
                if (value != null)
                {
                    Model.TtxCmSc.Location = selectedStation.Item2;
                    Model.TtxCmSc.Station = selectedStation.Item1;

                }
            }
        }

        /// <summary>
        /// Starts as an empty collection, so the view has a list to bind to before any facility
        /// data is loaded.
        /// </summary>
        private ObservableCollection<Tuple<string, string>> selectedFacilityList = new ObservableCollection<Tuple<string, string>>();

        private ObservableCollection<Tuple<string, string>> wqmStations;

        public ObservableCollection<Tuple<string, string>> WqmStations
        {
            get { return wqmStations; }
            set 
            {
                // Null is ignored, so an earlier station list survives any attempt to clear it.
                if (value != null)
                {
                    wqmStations = value;
                    NotifyPropertyChanged("WqmStations");
                }
            }
        }

        private Tuple<string, string> selectedFacility;

        /// <summary>
        /// Item1 is the location and Item2 the facility type name, the reverse of the station
        /// pairs. Station and facility selections both write the same Location field.
        /// </summary>
        public Tuple<string, string> SelectedFacility
        {
            get { return selectedFacility; }
            set 
            { 
                selectedFacility = value; 
                NotifyPropertyChanged("SelectedFacility");
                if (value != null)
                {
                    Model.TtxCmSc.FacilityType = selectedFacility.Item2;
                    Model.TtxCmSc.Location = selectedFacility.Item1;
                }
            }
        }



        public ObservableCollection<Tuple<string, string>> SelectedFacilityList 
        {
            get { return selectedFacilityList; }
            set
            {
                if (value != null)
                {
                    selectedFacilityList = value;
                    NotifyPropertyChanged("SelectedFacilityList");
                }
            }
        }

        public ICommand SelectResponsePartners { get; set; }

        public ICommand SelectComponent { get; set; }

        #region Constructor

        public CmpSiteCharaterizationHelper(ICmpSiteCharaterization view, CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            this.service = service;
            // Passing 0 makes SetDefault use the id of the alert already on TtxCmSc, so a loaded
            // record reopens on its own panel. Model is used here, so this must run after the base
            // constructor has set it.
            SetDefault(0);
            SelectResponsePartners = new ActionCommand(HandleSelectResponsePartners);
            SelectComponent = new ActionCommand(HandleSelectComponent);
            // Sets ShowResponseOther from the partners already selected. A null selection is
            // replaced with an empty collection.
            HandleSelectResponsePartners(model.SelectedResponsePartners);
           
        }

        #endregion

        #region Private Actions

        /// <summary>
        /// Every panel is collapsed first, so at most one panel ends up visible. An id matching
        /// none of the branches leaves all five panels collapsed.
        /// </summary>
        private void SetDefault(int type)
        {

            Model.ScWqmVisibility = Visibility.Collapsed;
            Model.ScCcsVisibility = Visibility.Collapsed;
            Model.ScEsmVisibility = Visibility.Collapsed;
            Model.ScPhsVisibility = Visibility.Collapsed;
            Model.ScOtherVisibility = Visibility.Collapsed;

            // If there is no stored alert, type stays 0, matches no branch, and every panel stays
            // hidden.
            if (type == 0 && Model.TtxCmSc != null && Model.TtxCmSc.TtxCmComponentAlert != null)
            {
                type = Model.TtxCmSc.TtxCmComponentAlert.ComponentAlertId;
            }

            if (type == 10)
            {
                if (Model.WqmDetails != null && Model.WqmDetails.Count > 0)
                {
                    WqmStations = new ObservableCollection<Tuple<string, string>>();

                    var wqmDetails = Model.WqmDetails.ToList();
                    foreach (var item in wqmDetails)
                    {
                        // Removes duplicate station and location pairs. For example, three records
                        // where two share the same pair produce two entries.
                        if (WqmStations.FirstOrDefault(n => n.Item1 == item.AlertStation && n.Item2 == item.AlertLocation) == null)
                        {
                            WqmStations.Add(new Tuple<string, string>(item.AlertStation, item.AlertLocation));
                        }
                    }

                    // Tuple compares by value, so this new instance equals the matching list entry
                    // and the view can show it as selected.
                    if (!String.IsNullOrEmpty(Model.TtxCmSc.Station))
                    {
                        SelectedStation = new Tuple<string, string>(Model.TtxCmSc.Station, Model.TtxCmSc.Location);
                    }
                }
                // The panel is shown even with no details. In that case the list keeps whatever
                // value it had before.
                Model.ScWqmVisibility = Visibility.Visible;
                return;
            }

            if (type == 20)
            {
                Model.ScCcsVisibility = Visibility.Visible;
                return;
            }

            if (type == 30)
            {
                Model.ScPhsVisibility = Visibility.Visible;
                return;
            }

            if (type == 40)
            {
                if (Model.EsmDetails != null && Model.EsmDetails.Count > 0)
                {
                    SelectedFacilityList = new ObservableCollection<Tuple<string, string>>();
                    foreach (var item in Model.EsmDetails)
                    {
                        // Details whose FacilityTypeId has no match in PritavikFacilityTypes are
                        // skipped.
                        var facility = Model.PritavikFacilityTypes.FirstOrDefault(x => x.Id == item.FacilityTypeId);

                        if (facility != null && SelectedFacilityList.FirstOrDefault(n => n.Item2 == facility.Name && n.Item1 == item.FacilityLocation) == null)
                        {
                            SelectedFacilityList.Add(new Tuple<string, string>(item.FacilityLocation, facility.Name));
                        }
                    }

                    if (!String.IsNullOrEmpty(Model.TtxCmSc.FacilityType))
                    {
                        SelectedFacility = new Tuple<string, string>(Model.TtxCmSc.Location, Model.TtxCmSc.FacilityType);
                    }

                }
                Model.ScEsmVisibility = Visibility.Visible;
                return;
            }

            if (type == 60)
            {
                Model.ScOtherVisibility = Visibility.Visible;
                return;
            }
        }

        private void HandleSelectComponent(object parameter)
        {
            if (parameter != null)
            {
                // A parameter of any other type throws InvalidCastException.
                var item = (PritavikTtxCmComponentAlert)parameter;

                // The setters do nothing to the model when given null, so the stored fields are
                // reset explicitly on the lines that follow.
                SelectedStation = null;
                SelectedFacility = null;

                Model.TtxCmSc.Station = String.Empty;
                Model.TtxCmSc.Location = String.Empty;
                Model.TtxCmSc.SamplingPointId = null;
                Model.TtxCmSc.FacilityType = String.Empty;
                Model.TtxCmSc.SiteCharacterizationOther = String.Empty;


                // The fields were just emptied, so the checks in SetDefault that restore a
                // selection find empty strings and select nothing.
                SetDefault(item.ComponentAlertId);

                // Alerts are matched by ComponentAlertOther, not by id. Each equal alert is
                // assigned in turn, so the last one wins. Alerts that don't match have their
                // ScDetails cleared.
                foreach (var component in Model.PritavikTtxCmComponentAlerts)
                {
                    if (component.ComponentAlertOther == item.ComponentAlertOther)
                    {
                        Model.TtxCmSc.TtxCmComponentAlert = component;
                    }
                    else
                    {
                        if (component.PritavikTtxCmScDetails != null && component.PritavikTtxCmScDetails.Count > 0)
                        {
                            component.PritavikTtxCmScDetails.Clear();
                        }
                    }
                }
            }

        }

        private void HandleSelectResponsePartners(object parameter)
        {
            if (parameter != null)
            {
                var selected = false;
                // The parameter must be an enumerable of PritavikResponsePartner, or the cast
                // throws.
                var responses = (IEnumerable<PritavikResponsePartner>)parameter;
                foreach (var r in responses)
                {
                    // Stops at the first partner with Id 3. For example, ids {1, 3} give true,
                    // while {1, 2} or an empty set give false.
                    if (r.Id == 3)
                    {
                        selected = true;
                        break;
                    }
                }

                ShowResponseOther = selected;
            }
            else
            {
                Model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
                ShowResponseOther = false;
            }
        }

        #endregion

    }
}

/*
 * Runs the site-characterization part of the FfsModel form. The chosen component alert decides
 * which one of five section visibilities is shown, and for two of them pick lists are built from
 * the model's detail rows. SetDefault collapses every section, then opens one by component id,
 * filling WqmStations from WqmDetails or SelectedFacilityList from EsmDetails. Picking a station
 * or facility writes its values into Model.FfsSc. Picking a component through SelectComponent
 * clears the earlier site choices, reruns SetDefault and points FfsSc at the matching alert from
 * the model's list, while response-partner selection separately toggles ShowResponseOther.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Source.UI;
using FenteVo.Source.Models;
using System.Windows;

namespace FenteVo.Modules.FunctionalFullScale.Helpers
{
    public class CmSiteCharaterizationHelper : BaseViewHelper<ICmSiteCharaterization, FfsModel>
    {
        private IFfsService service;
        private bool showResponseOther;

        /// <summary>
        /// Distinct station and location pairs taken from WqmDetails, where Item1 is the station
        /// and Item2 the location.
        /// </summary>
        private ObservableCollection<Tuple<string, string>> wqmStations;
        private Tuple<string, string> selectedStation;
        /// <summary>
        /// Item1 is the facility location and Item2 the facility type name.
        /// </summary>
        private Tuple<string, string> selectedFacility;

        /// <summary>
        /// Gets the ability to add responsibility through code
        /// </summary>
        public ICommand SelectResponsePartners { get; set; }

        /// <summary>
        /// Gets a command to handle selecting a component on the view
        /// </summary>
        public ICommand SelectComponent { get; set; }

        /// <summary>
        /// Gets or sets whether the other response partner field is shown
        /// </summary>
        public bool ShowResponseOther
        {
            get { return this.showResponseOther; }
            set
            {
                this.showResponseOther = value;
                this.NotifyPropertyChanged("ShowResponseOther");
            }
        }

        public Tuple<string, string> SelectedStation
        {
            get
            {
                return this.selectedStation;
            }
            set
            {
                this.selectedStation = value;
                this.NotifyPropertyChanged("SelectedStation");

                if (value != null)
                {
                    // Both halves of the pair are written back to FfsSc. A null selection writes
                    // nothing, so callers that clear the selection blank the FfsSc fields
                    // themselves.
                    this.Model.FfsSc.Location = this.selectedStation.Item2;
                    this.Model.FfsSc.Station = this.selectedStation.Item1;
                }
            }
        }

        public ObservableCollection<Tuple<string, string>> WqmStations
        {
            get
            {
                return this.wqmStations;
            }
            set
            {
                // A null assignment is ignored and the previous list stays.
                if (value != null)
                {
                    this.wqmStations = value;
                    this.NotifyPropertyChanged("WqmStations");
                }
            }
        }

        public Tuple<string, string> SelectedFacility
        {
            get
            {
                return this.selectedFacility;
            }
            set
            {
                this.selectedFacility = value;
                this.NotifyPropertyChanged("SelectedFacility");

                if (value != null)
                {
                    // Location is shared with the station choice, so whichever of the two was set
                    // last decides FfsSc.Location.
                    this.Model.FfsSc.FacilityType = this.selectedFacility.Item2;
                    this.Model.FfsSc.Location = this.selectedFacility.Item1;
                }
            }
        }

        ObservableCollection<Tuple<string, string>> selectedFacilityList = new ObservableCollection<Tuple<string, string>>();

        public ObservableCollection<Tuple<string, string>> SelectedFacilityList
        {
            get
            {
                return this.selectedFacilityList;
            }
            set
            {
                if (value != null)
                {
                    this.selectedFacilityList = value;
                    this.NotifyPropertyChanged("SelectedFacilityList");
                }
            }
        }

        public CmSiteCharaterizationHelper(ICmSiteCharaterization view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;

            // Passing 0 makes SetDefault use the component alert already stored on FfsSc, so a
            // reopened form shows the section that was saved.
            this.SetDefault(0);

            this.SelectResponsePartners = new ActionCommand(this.HandleSelectResponsePartners);
            this.SelectComponent = new ActionCommand(this.HandleSelectComponent);

            // Runs once with the model's saved partners to set ShowResponseOther; when there are
            // none, the model gets an empty collection.
            this.HandleSelectResponsePartners(model.SelectedResponsePartners);
        }

        /// <summary>
        /// Every section is collapsed first, so at most one ends up visible. Type 0 falls back to
        /// the stored alert's ComponentAlertId. Ids 10, 20, 30, 40 and 60 each open one section,
        /// and any other id leaves all five collapsed.
        /// </summary>
        private void SetDefault(int type)
        {
            this.Model.ScWqmVisibility = Visibility.Collapsed;
            this.Model.ScCcsVisibility = Visibility.Collapsed;
            this.Model.ScEsmVisibility = Visibility.Collapsed;
            this.Model.ScPhsVisibility = Visibility.Collapsed;
            this.Model.ScOtherVisibility = Visibility.Collapsed;

            // Workaround here
            if (type == 0 && this.Model.FfsSc != null && 
                this.Model.FfsSc.FfsComponentAlert != null)
            {
                type = this.Model.FfsSc.FfsComponentAlert.ComponentAlertId;
            }

            switch (type)
            {
                case 10:
                    // In this scenario, we need to find build up list of
                    // stations  from the wqm details
                    if (this.Model.WqmDetails != null && 
                        this.Model.WqmDetails.Count > 0)
                    {
                        this.WqmStations = new ObservableCollection<Tuple<string, string>>();

                        // ToList walks a snapshot of WqmDetails. The lookup skips pairs already
                        // added, so three details at station A and location L give a single entry.
                        foreach (var item in
                           this.Model.WqmDetails.ToList())
                        {
                            if (this.WqmStations.FirstOrDefault(n =>
                                n.Item1 == item.AlertStation && n.Item2 == item.AlertLocation) == null)
                            {
                                this.WqmStations.Add(new Tuple<string, string>(item.AlertStation, item.AlertLocation));
                            }
                        }

                        // If we have previously populated a value, set it
                        if (!String.IsNullOrEmpty(this.Model.FfsSc.Station))
                        {
                            // A new pair is built from FfsSc rather than taken from the list, and
                            // the setter then writes the same station and location back into
                            // FfsSc.
                            this.SelectedStation = new Tuple<string, string>(this.Model.FfsSc.Station,
                                this.Model.FfsSc.Location);
                        }
                    }

                    this.Model.ScWqmVisibility = Visibility.Visible;
                    break;
                case 20:
                    this.Model.ScCcsVisibility = Visibility.Visible;
                    break;
                case 30:  
                    this.Model.ScPhsVisibility = Visibility.Visible;
                    break;
                case 40:

                    // Details whose FacilityTypeId has no match in PritavikFacilityTypes are left
                    // out, and each location and type-name pair is added only once.
                    if (this.Model.EsmDetails != null
                        && this.Model.EsmDetails.Count > 0)
                    {
                        this.SelectedFacilityList = new ObservableCollection<Tuple<string, string>>();

                        foreach (var item in this.Model.EsmDetails)
                        {
                            var facility =
                                this.Model.PritavikFacilityTypes.FirstOrDefault(x => x.Id == item.FacilityTypeId);

                            if (facility != null &&
                                this.SelectedFacilityList.FirstOrDefault(n =>
                                n.Item2 == facility.Name &&
                                n.Item1 == item.FacilityLocation) == null)
                            {
                                this.SelectedFacilityList.Add(new Tuple<string, string>(item.FacilityLocation, facility.Name));
                            }
                        }

                        // If we have previously populated a facility type, set it
                        if (!String.IsNullOrEmpty(this.Model.FfsSc.FacilityType))
                        {
                            // The facility is selected again only when a facility type was saved,
                            // using FfsSc's stored location and facility type.
                            this.SelectedFacility = new Tuple<string, string>(this.Model.FfsSc.Location,
                                this.Model.FfsSc.FacilityType);
                        }
                    }

                    this.Model.ScEsmVisibility = Visibility.Visible;
                    break;
                case 60:
                    this.Model.ScOtherVisibility = Visibility.Visible;
                    break;
            }
        }

        private void HandleSelectComponent(object parameter)
        {
            // A null parameter changes nothing.
            if (parameter != null)
            {

                ///CAUTION - SINCE WE'RE USING THE ENTITY OPTIONS THE OBJECT PASSED BACK FROM THE VIEW IS NOT PART OF THE COLLECTION

                PritavikFfsComponentAlert passedComponent = (PritavikFfsComponentAlert)parameter;



                // The selection setters ignore null, so the FfsSc fields are blanked explicitly
                // afterwards to drop the earlier component's site data.
                this.SelectedStation = null;
                this.SelectedFacility = null;
                this.Model.FfsSc.Station = string.Empty;
                this.Model.FfsSc.Location = string.Empty;
                this.Model.FfsSc.SamplingPointId = null;
                this.Model.FfsSc.FacilityType = string.Empty;
                this.Model.FfsSc.SiteCharacterizationOther = string.Empty;

                // SetDefault runs before FfsSc.FfsComponentAlert is reassigned, so it works from
                // the passed id, and an id of 0 would fall back to the previously stored alert.
                // Because Station and FacilityType were just blanked, it does not select a station
                // or facility again. The loop after this empties any non-empty PritavikFfsScs on
                // alerts that do not match.
                this.SetDefault(passedComponent.ComponentAlertId);

                // Check the parameter that we passed in on the items source, and do a 
                // reverse lookup on the original values
                foreach (var item in this.Model.PritavikFfsComponentAlerts)
                {
                    // Matched by ComponentAlertId and ComponentAlertOther because the passed object
                    // is not an instance from the collection.
                    if (item.ComponentAlertId == passedComponent.ComponentAlertId &&
                        item.ComponentAlertOther == passedComponent.ComponentAlertOther)
                    {
                        // Ensure only one gets selected
                        this.Model.FfsSc.FfsComponentAlert = item;

                    }
                    else if (item.PritavikFfsScs != null && item.PritavikFfsScs.Count > 0) 
                    {
                        // Ensure other entries are empty
                        item.PritavikFfsScs.Clear();
                    }
                }
            }

        }

        /// <summary>
        /// Handles the event when response partners are selected
        /// </summary>
        /// <param name="parameter"></param>
        private void HandleSelectResponsePartners(object parameter)
        {
            if (parameter != null)
            {
                // Determine if we need to show the other output
                bool other = false;

                // The parameter must be an enumerable of PritavikResponsePartner, or the cast
                // fails.
                var items = (System.Collections.Generic.IEnumerable<PritavikResponsePartner>)parameter;

                foreach (var item in items)
                {
                    // A single partner with Id 3 is enough to show the other field, so the loop
                    // stops there.
                    if (item.Id == 3)
                    {
                        other = true;
                        break;
                    }
                }

                this.ShowResponseOther = other;
            }
            else
            {
                // A null selection is replaced with an empty collection, so the model holds an
                // empty list rather than null.
                this.Model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
                this.ShowResponseOther = false;
            }
        }
    }
}

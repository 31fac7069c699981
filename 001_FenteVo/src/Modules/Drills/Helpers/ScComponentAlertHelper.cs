/*
 * Drives the alarm-type step of a drill scenario. Picking an alarm type loads its sub types from
 * the service, rebuilds a checkable list from them, and decides which sub-type, "other" and
 * location panels show. Sub-type choices go into Model.ScParameters in one of two ways: as a
 * single entry from the single-select command, or as one entry per checked list item through the
 * overridden NotifyPropertyChanged. The free-text "other" value lives in the first parameter whose
 * type is 25 or 33. The constructor replays the stored alarm and facility types, so an existing
 * drill opens with its panels and choices restored.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Helpers
{
    internal class ScComponentAlertHelper : BaseViewHelper<IScComponentAlert, ScDrillModel>
    {
        /// <summary>
        /// Supplies the sub alarm types that belong to the selected alarm type.
        /// </summary>
        private readonly IScDrillService service;

        /// <summary>
        /// Holds copies of Model.SubAlarmTypes shown as checkboxes. Each copy's property changes
        /// are forwarded to this helper.
        /// </summary>
        private ObservableCollection<LookUpModel> checkList = new ObservableCollection<LookUpModel>();

        private bool isMultiple;

        private bool isSingl;

        private bool isShowSubTypeOther;

        private bool isShowSubType;

        private string alarmSubTypeOther;

        public string AlarmSubTypeOther
        {
            get { return alarmSubTypeOther; }

            set
            {
                alarmSubTypeOther = value;
                NotifyPropertyChanged("AlarmSubTypeOther");

                // The text is written into the first parameter of type 25 or 33. When there is no
                // such parameter, only the backing field changes and nothing is stored in the
                // model.
                if ((Model.ScParameters.FirstOrDefault(x => x.AlarmTypeId == 25 || x.AlarmTypeId == 33)) != null)
                {
                    Model.ScParameters.FirstOrDefault(x => x.AlarmTypeId == 25 || x.AlarmTypeId == 33).AlarmTypeOther = value;
                }
            }
        }

        public ObservableCollection<LookUpModel> CheckList
        {
            get
            {
                return checkList;
            }
        
            set
            {
                // Null and the current instance are both ignored, so CheckList stays non-null and
                // GetAlarmparameters can refill the same bound collection in place.
                if (value != null && this.checkList != value)
                {
                    this.checkList = value;
                    NotifyPropertyChanged("CheckList");
                }
            }
        }

        /// <summary>
        /// Shows the free-text field for the "other" sub type. It becomes true when sub type 25 or
        /// 33 is in use.
        /// </summary>
        public bool IsShowSubTypeOther         
        {
            get { return isShowSubTypeOther; }
                    
            set
                    {
                        isShowSubTypeOther
                            = value;
                        NotifyPropertyChanged(
                            "IsShowSubTypeOther");
                    }
                }            
        
             public bool IsShowSubType
                {
                    get { return isShowSubType; }
                    set
                    {
                        isShowSubType
                            = value;
                        NotifyPropertyChanged(
                            "IsShowSubType");
                    }
                }         
            /// <summary>
            /// IsMultiple and IsSingle choose between the checkbox list and single selection. Alarm
            /// types 14 and 15 use multiple, 17 uses single, and every other type turns both off.
            /// </summary>
            public bool IsMultiple
                {
                    get { return isMultiple; }
                    set
                    {
                        isMultiple = value;
                        NotifyPropertyChanged(
                            "IsMultiple");
                    }
                }
                public bool IsSingle
                {
                    get { return isSingl; }
                    set
                    {
                        isSingl = value;
                        NotifyPropertyChanged("IsSingle");
                    }
                }

                public ICommand SelectAlarmType { get; set; }

                public ICommand SelectSubAlarmType { get; set; }

                public ICommand SelectMultiSubAlarmType { get; set; }

                public ICommand SelectFacilityType { get; set; }

                public ScComponentAlertHelper(IScComponentAlert view, ScDrillModel model, IScDrillService service)
                    : base(view, model)
                {
                    this.service = service;
                    // Shows the location panel for any stored alarm type before the selections are
                    // replayed below.
                    this.SetLocations(0);

                    this.SelectAlarmType = new ActionCommand(this.HandleSelectAlarmType);
                    this.SelectSubAlarmType = new ActionCommand(this.HandleSelectSubAlarmType);
                    this.SelectFacilityType = new ActionCommand(this.HandleSelectFacilityType);

                    // Loads the stored "other" text. Going through the property also writes the
                    // same value back into that parameter.
                    this.AlarmSubTypeOther = (Model.ScParameters.FirstOrDefault(x => x.AlarmTypeId == 25 || x.AlarmTypeId == 33) != null)
                                                    ?
                                               Model.ScParameters.FirstOrDefault(x => x.AlarmTypeId == 25 || x.AlarmTypeId == 33).AlarmTypeOther
                                                    : string
                                               .Empty;

                    // With a stored type, HandleSelectAlarmType keeps it and reloads its sub
                    // types. Without one, passing 0 clears the detail fields and saves 0 as the
                    // alarm type, which falls to the switch's default and hides every sub-type
                    // panel. Facility type 0 restores any stored facility type.
                    if (Model.ScDrillDetail.AlarmTypeId.HasValue)
                    {
                        this.HandleSelectAlarmType(Model.ScDrillDetail.AlarmTypeId);
                        this.HandleSelectFacilityType(0);
                    }
                    else
                    {
                        this
                            .HandleSelectAlarmType(0);
                        this.HandleSelectFacilityType(0);
                    }

                    // Rebuilds the checklist once more after both replays, so it matches the final
                    // Model.SubAlarmTypes.
                    this.GetAlarmparameters();
                }
    /// <summary>
        /// The get alarmparameters.
        /// </summary>
        private void GetAlarmparameters()
        {
            if (this.CheckList == null)
            {
                this
                    .CheckList = new ObservableCollection<LookUpModel>();
            }
            else
            {
                this.CheckList.Clear();
            }

            foreach (var item in Model.SubAlarmTypes.ToList())
            {
                LookUpModel model = new LookUpModel
                {
                    Id = item.Id,
                    Name = item.Name,
                    IsChecked = item.IsChecked
                };

                model.PropertyChanged += this.m_PropertyChanged;
                this.CheckList.Add(model);
            }
        }

        /// <summary>
        /// The m_ property changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void m_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// The notify property changed.
        /// </summary>
        /// <param name="propertyName">
        /// The property name.
        /// </param>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);

            if (propertyName == "IsChecked")
            {
                Model.ScParameters.Clear();
                bool showOther = this.CheckList.Any(x => x.IsChecked && x.Id == 25);
                foreach (var item in this.CheckList)
                {

                    if (item.IsChecked)
                    {
                        Model.ScParameters.Add(new PritavikDrillScParameter { AlarmTypeId = item.Id, ScDrillDetailId = Model.ScDrillDetail.Id, AlarmTypeOther = string.Empty });
                        this.IsShowSubTypeOther = showOther;
                        // Clears the "other" text each time a checked item is added. The setter
                        // writes the empty text into the first type 25 or 33 parameter that now
                        // exists.
                        this.AlarmSubTypeOther = string.Empty;
                    }
                    else
                    {
                        this.IsShowSubTypeOther = showOther;
                    }
                }
            }
        }

                /// <summary>
                /// The set locations.
                /// </summary>
                /// <param name="type">
                /// The type.
                /// </param>
                private void SetLocations(int type)
                {
                    // All five panels are collapsed first, and this method never makes
                    // ScOtherVisibility visible.
                    Model.ScWqmVisibility = Visibility.Collapsed;
                    Model.ScCcsVisibility = Visibility.Collapsed;
                    Model.ScEsmVisibility = Visibility.Collapsed;
                    Model.ScPhsVisibility = Visibility.Collapsed;
                    Model.ScOtherVisibility = Visibility.Collapsed;

                    // Type 0 means "use the stored alarm type", but only when the drill already
                    // has detail rows and the current detail has a type.
                    if (type == 0 && Model.Drill.PritavikScDrillDetails.Count > 0 && Model.ScDrillDetail != null
                        && Model.ScDrillDetail.AlarmTypeId != null)
                    {
                        type = (int)Model.ScDrillDetail.AlarmTypeId;
                    }

                    // Maps 14 to WQM, 15 to CCS, 16 to PHS and 17 to ESM. Any other value leaves
                    // every panel collapsed.
                    if (type == 14)
                    {
                        Model.ScWqmVisibility = Visibility.Visible;
                    }
                    else if (type == 15)
                    {
                        Model.ScCcsVisibility = Visibility.Visible;
                    }
                    else if (type == 16)
                    {
                        Model.ScPhsVisibility = Visibility.Visible;
                    }
                    else if (type == 17)
                    {
                        Model.ScEsmVisibility = Visibility.Visible;
                    }
                }

                private void HandleSelectAlarmType(object parameter)
                {
                    if (parameter != null)
                    {
                        // The parameter must be a boxed int, or this cast throws.
                        int id = (int)parameter;
                        // Once the detail has a type, the stored value replaces the parameter. A
                        // later selection therefore reloads the saved type rather than the one
                        // passed in.
                        if (Model.ScDrillDetail.AlarmTypeId != null)
                        {
                            id = (int)Model.ScDrillDetail.AlarmTypeId;
                        }
                        else
                        {
                            // On a first selection, the location, sampling point, facility type
                            // and "other" text are reset, and every sub type is unchecked.
                            Model.ScDrillDetail.WqmStationName = string.Empty;
                            Model.ScDrillDetail.Location = string.Empty;
                            Model.ScDrillDetail.SamplingPointId = null;
                            Model.ScDrillDetail.FacilityTypeId = null;
                            this.AlarmSubTypeOther = string.Empty;
                            foreach (var item in Model.SubAlarmTypes)
                            {
                                item.IsChecked = false;
                            }
                        }

                        Model.ScDrillDetail.AlarmTypeId = id;

                        // Replaces the sub types with those the service returns for id. The
                        // checklist is then rebuilt from them before the switch decides which
                        // panels show.
                        Model.SubAlarmTypes.Clear();
                        var items = this.service.GetSubAlarmTypes(id);
                        foreach (PritavikAlarmType item in items)
                        {
                            Model.SubAlarmTypes.Add(item);
                        }

                        this.GetAlarmparameters();

                        // Case 16 has no sub types. Case 17 is single-select with "other" text for
                        // sub type 33. Case 15 is multi-select without "other". Case 14 is
                        // multi-select with "other" for sub type 25. Any other id hides
                        // everything.
                        switch (id)
                        {
                            case 16:
                                this.IsShowSubType = false;
                                this.IsShowSubTypeOther = false;

                                break;
                            case 17:
                                this.IsShowSubType = true;
                                this.IsMultiple = false;
                                this.IsSingle = true;
                                if (Model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 33) != null)
                                {
                                    this.IsShowSubTypeOther = true;
                                    // Restores the saved text of the type 33 parameter into the
                                    // field. Case 14 does the same for type 25.
                                    this.AlarmSubTypeOther = Model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 33).AlarmTypeOther;
                                }
                                else
                                {
                                    this.IsShowSubTypeOther = false;
                                }

                                break;
                            case 15:
                                this.IsShowSubType = true;
                                this.IsMultiple = true;
                                this.IsSingle = false;
                                this.IsShowSubTypeOther = false;
                                break;
                            case 14:
                                this.IsShowSubType = true;
                                this.IsMultiple = true;
                                this.IsSingle = false;
                                if (Model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 25) != null)
                                {
                                    this.IsShowSubTypeOther = true;
                                    this.AlarmSubTypeOther = Model.ScParameters.FirstOrDefault(a => a.AlarmTypeId == 25).AlarmTypeOther;
                                }
                                else
                                {
                                    this.IsShowSubTypeOther = false;
                                }

                                break;
                            default:
                                this.IsShowSubType = false;
                                this.IsMultiple = false;
                                this.IsSingle = false;
                                this.IsShowSubTypeOther = false;
                                break;
                        }

                        this.SetLocations(id);
                    }
                    else
                    {
                        // With a null parameter, only the location panels are refreshed from the
                        // stored type.
                        this.SetLocations(0);
                    }
                }

                private void HandleSelectSubAlarmType(object parameter)
                {
                    if (parameter != null)
                    {
                        // The parameter must be a boxed int.
                        int id = (int)parameter;

                        // A single-select choice replaces every parameter with one entry. This
                        // happens before the "other" text is touched, so the setter finds the new
                        // entry.
                        Model.ScParameters.Clear();
                        Model.ScParameters.Add(new PritavikDrillScParameter { AlarmTypeId = id, ScDrillDetailId = Model.ScDrillDetail.Id, AlarmTypeOther = string.Empty });

                        if (id == 33 || id == 25)
                        {
                            this.IsShowSubTypeOther = true;
                        }
                        else
                        {
                            // After the replacement no type 25 or 33 parameter exists, so only the
                            // field is cleared.
                            this.AlarmSubTypeOther = string.Empty;
                            this.IsShowSubTypeOther = false;
                        }
                    }
                }

                private void HandleSelectFacilityType(object parameter)
                {
                    // The "other" field is hidden first and shown again only for facility type 7.
                    this.View.ShowHideFacilityTypeOther(false);
                    if (parameter != null)
                    {
                        int id = (int)parameter;
                        // A parameter of 0 means "restore the stored facility type". Only positive
                        // ids are saved.
                        if (id == 0)
                        {
                            if (Model.ScDrillDetail.FacilityTypeId != null)
                            {
                                id = (int)Model.ScDrillDetail.FacilityTypeId;
                            }
                        }

                        if (id > 0)
                        {
                            Model.ScDrillDetail.FacilityTypeId = id;
                        }

                        // Example: stored type 7 with parameter 0 gives id 7, so the field shows
                        // and keeps its text. Any other id, including 0 with nothing stored,
                        // clears FacilityTypeOther.
                        if (id == 7)
                        {
                            this.View.ShowHideFacilityTypeOther(true);
                        }
                        else
                        {
                            Model.ScDrillDetail.FacilityTypeOther = string.Empty;
                        }
                    }
                }
            }
        }

/*
 * Drives the scenario-entry form of the ESM exercise. Model.EsmTtx holds the scenario being typed
 * or edited, and Model.EsmTtxs holds the saved scenarios, each keyed by ScenarioNumber. Add stamps
 * the next number and saves. Editing loads a copy of a list item, so changes reach the list only
 * on save, which overwrites the item with the same number or appends a new one. The alarm-type,
 * intrusion and video setters cascade into each other and write straight into Model.EsmTtx. A
 * successful save, a cancel and any removal from the list all end in ReSetScreen, which starts a
 * fresh blank scenario.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using FluentValidation.Results;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;

#endregion

namespace FenteVo.Modules.TableTops.Helpers
{
    public class EsmIdentifyScenariosHelper : BaseViewHelper<IEsmIdentifyScenarios, EsmTtxModel>
    {
        #region Fields

        private readonly ITtxService service;
        private PritavikAlarmType alarmType;
        private PritavikAlarmType noVideoType;
        private bool hasVideo;
        private bool noVideo;
        private bool isIntrusion;
        private bool showAlertOther;
        private bool showVideoOther;
        private bool isAddAvailable;
        private bool isSaveAvailable;
        /// <summary>
        /// True only while HandleEditScenario restores the selections of a loaded scenario;
        /// IsIntrusion checks it so the loaded video answer is not reset.
        /// </summary>
        private bool isEditing;
        /// <summary>
        /// Set by the constructor to the list count plus one and recomputed on every reset; during
        /// an edit it holds the edited scenario's number instead.
        /// </summary>
        private int nextScenarioNumber = 1;

        #endregion

        #region Commands

        public ActionCommand AddCommand { get; set; }
        public ActionCommand SaveCommand { get; set; }
        public ActionCommand CancelCommand { get; set; }
        public ActionCommand AddEditDetailsClicked { get; set; }

        #endregion

        #region Public Proprties

        public int NextScenarioNumber
	    {
            get { return nextScenarioNumber; }
            set
            {
                if (nextScenarioNumber != value)
                {
                    nextScenarioNumber = value;
                    NotifyPropertyChanged("NextScenarioNumber");
                }
            }
	    }

        public bool IsSaveAvailable
        {
            get
            {
                return isSaveAvailable;
            }
            set
            {
                isSaveAvailable = value;
                NotifyPropertyChanged("IsSaveAvailable");
                // The view is offered Save while an edit is open and Add otherwise, because this
                // line keeps IsAddAvailable opposite to IsSaveAvailable.
                IsAddAvailable = !isSaveAvailable;
            }
        }

        public bool IsAddAvailable
        {
            get
            {
                return isAddAvailable;
            }
            set
            {
                isAddAvailable = value;
                NotifyPropertyChanged("IsAddAvailable");
            }
        }

        public bool ShowVideoOther
        {
            get { return showVideoOther; }
            set
            {
                showVideoOther = value;
                NotifyPropertyChanged("ShowVideoOther");
            }
        }

        public bool ShowAlertOther
        {
            get { return showAlertOther; }
            set
            {
               showAlertOther = value;
               NotifyPropertyChanged("ShowAlertOther");
            }
        }

        public PritavikAlarmType SelectedAlarmType
        {
            get { return alarmType; }
            set
            {
                // A new non-null type sets IsIntrusion (true only for Id 100), shows the free-text
                // box when its Name is "Other", and copies its Id into the scenario. Null or the
                // same type only stores the value. Null also turns IsIntrusion off, which clears
                // the video answers, while AlarmTypeId and ShowAlertOther keep their old values.
                if (value != null && value != alarmType)
                {
                    alarmType = value;
                    IsIntrusion = alarmType.Id == 100;
                    ShowAlertOther = alarmType.Name == "Other";
                    if (this.Model.EsmTtx != null)
                        Model.EsmTtx.AlarmTypeId = value.Id;
                }
                else
                {
                    alarmType = value;
                    if (value == null)
	                    IsIntrusion = false;
                }
                NotifyPropertyChanged("SelectedAlarmType");
            }
        }
        
        public PritavikAlarmType SelectedNoVideoType
        {
            get 
            {
                return noVideoType;
            }
            set
            {
                // Unlike SelectedAlarmType, this writes to Model.EsmTtx without a null check, so a
                // new non-null value needs a scenario in place. Null only clears the selection and
                // leaves AlarmTypeNoVideoId as it is.
                if (value != null && value != noVideoType)
                {
                    noVideoType = value;
                    ShowVideoOther = noVideoType.Name == "Other";
                    Model.EsmTtx.AlarmTypeNoVideoId = value.Id;
                }
                else
                    noVideoType = value;
                NotifyPropertyChanged("SelectedNoVideoType");
            }
        }

        public bool IsIntrusion
        {
            get { return isIntrusion; }
            set
            {
                isIntrusion = value;
                NotifyPropertyChanged("IsIntrusion");
                // Both branches dereference Model.EsmTtx, so it must be set first. HasVideo is set
                // before NoVideo because HasVideo's setter forces NoVideo to its opposite; the
                // explicit NoVideo = false afterwards leaves both false and stores false in
                // IsAlarmTypeNoVideo.
                if (value == false)
                {
                    Model.EsmTtx.AlarmTypeNoVideo = null;
                    HasVideo = false;
                    NoVideo = false;
                    Model.EsmTtx.AlarmTypeNoVideoId = null;
                    Model.EsmTtx.AlarmTypeNoVideoOther="";
                    SelectedNoVideoType = null;
                    ShowVideoOther = false;
                }
                else
                {
                    // only modify this information if AlarmTypeNoVideoId is null and not in edit mode
                    if ((Model.EsmTtx.AlarmTypeNoVideoId == null)&&(!isEditing))
                    {
                        HasVideo = false;
                        NoVideo = false;
                        // Unlike the false branch, this leaves the video question unanswered
                        // (null) rather than false.
                        Model.EsmTtx.IsAlarmTypeNoVideo = null;
                    }
                }
            }
        }

        public bool HasVideo
        {
            get { return hasVideo; }
            set
            {
                hasVideo = value;
                NotifyPropertyChanged("HasVideo");
                // Only NoVideo's setter writes the model, so HasVideo = true stores
                // IsAlarmTypeNoVideo = false and clears any no-video type.
                NoVideo = !hasVideo;
            }
        }

        public bool NoVideo
        {
            get { return noVideo; }
            set
            {
                this.noVideo = value;
                NotifyPropertyChanged("NoVideo");
                if (this.Model.EsmTtx != null)
                {
                    Model.EsmTtx.IsAlarmTypeNoVideo = value;
                    // Answering that video is present drops the no-video type and its free text,
                    // so stale values are not saved with the scenario.
                    if (value == false)
                    {
                        Model.EsmTtx.AlarmTypeNoVideoId = null;
                        Model.EsmTtx.AlarmTypeNoVideoOther = "";
                        SelectedNoVideoType = null;
                    }
                }
            }
        }

        #endregion


        #region Constructors

        public EsmIdentifyScenariosHelper(IEsmIdentifyScenarios view, EsmTtxModel model, ITtxService service)
            : base(view, model)
        {
            this.service = service;

            // These resets run through the setters. SelectedAlarmType = null turns IsIntrusion
            // off, which dereferences Model.EsmTtx, so the model must already hold a scenario.
            // HasVideo = false briefly makes NoVideo true until the next line sets both false.
            SelectedAlarmType = null;
            HasVideo = false;
            NoVideo = false;
            SelectedNoVideoType = null;          

            AddCommand = new ActionCommand(HandleAddScenario);
            SaveCommand = new ActionCommand(HandleSaveCommand);
            CancelCommand = new ActionCommand(handleCancelCommand);
            AddEditDetailsClicked = new ActionCommand(HandleEditScenario);

            IsAddAvailable = true;

            // Numbers run from 1, so with three saved scenarios the next one is 4.
            NextScenarioNumber = model.EsmTtxs.Count() + 1;

            model.EsmTtxs.CollectionChanged += EsmTtxs_CollectionChanged;
        }
        #endregion

        #region Private Methods
        private void EsmTtxs_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only removals are handled, by comparing the action's name as text; adds and other
            // changes are ignored.
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                UpdateEsmTtxs();
            }
        }

        private void UpdateEsmTtxs()
        {
            // The ordered copy holds the same scenario objects, so renumbering them changes the
            // items in Model.EsmTtxs without reordering that list. Example: after scenario 2 is
            // removed from 1, 2, 3, the remaining items become 1 and 2, and NextScenarioNumber
            // becomes 3.
            ObservableCollection<PritavikTtxEsm> orderedList = new ObservableCollection<PritavikTtxEsm>(Model.EsmTtxs.OrderBy(x => x.ScenarioNumber));
            short i = 1;
            foreach (PritavikTtxEsm detail in orderedList)
            {
                detail.ScenarioNumber = i++;
            }

            NextScenarioNumber = Model.EsmTtxs.Count() + 1;
            // Any scenario being added or edited is discarded by the reset below.
            IsSaveAvailable = false;
            ReSetScreen();

        }

        /// <summary>
        /// Drops the working scenario; in edit mode it is a copy, so the saved list item is
        /// untouched.
        /// </summary>
        private void handleCancelCommand(Object parameter)
        {
            IsSaveAvailable = false;
            ReSetScreen();
        }

        private void ReSetScreen()
        {
            // The new object is assigned first so the setters below clear fields on it, not on a
            // scenario that was just added to the list.
            Model.EsmTtx = new PritavikTtxEsm();
            Model.EsmTtx.IsAlarmTypeNoVideo = false;
            SelectedAlarmType = null;
            SelectedNoVideoType = null;
            IsIntrusion = false;
            // A null alarm type does not reset ShowAlertOther in its setter, so it is cleared
            // here.
            ShowAlertOther = false;

            NextScenarioNumber = Model.EsmTtxs.Count() + 1;

            IsAddAvailable = true;
        }

        private void HandleAddScenario(Object parameter)
        {
            // The next number is count plus one, so while numbers stay contiguous from 1 the save
            // below finds no match and appends.
            Model.EsmTtx.ScenarioNumber = (Int16)NextScenarioNumber;
            HandleSaveCommand(parameter);
        }

        /// <summary>
        /// Copies only the six answer fields into a new object, so edits stay off the list item
        /// until HandleSaveCommand writes them back by ScenarioNumber.
        /// </summary>
        private PritavikTtxEsm CopyDetail(PritavikTtxEsm detail)
        {
            PritavikTtxEsm newDetail = new PritavikTtxEsm();
            newDetail.ScenarioNumber = detail.ScenarioNumber;
            newDetail.AlarmTypeId = detail.AlarmTypeId;
            newDetail.AlarmTypeOther = detail.AlarmTypeOther;
            newDetail.AlarmTypeNoVideoId = detail.AlarmTypeNoVideoId;
            newDetail.AlarmTypeNoVideoOther = detail.AlarmTypeNoVideoOther;
            newDetail.IsAlarmTypeNoVideo = detail.IsAlarmTypeNoVideo;

            return newDetail;
        }

        /// <summary>
        /// The parameter must be a PritavikTtxEsm. isEditing brackets the selection restores below.
        /// </summary>
        private void HandleEditScenario(Object parameter)
        {
            Model.EsmTtx = CopyDetail((PritavikTtxEsm)parameter);
            IsSaveAvailable = true;
            isEditing = true;
            NextScenarioNumber = Model.EsmTtx.ScenarioNumber;

            // Setting the alarm type runs the intrusion cascade. For Id 100, isEditing keeps the
            // loaded video answer; any other Id clears the no-video fields of the copy.
            SelectedAlarmType = Model.EsmTtx.AlarmTypeId == null ? null : Model.EsmAlarmTypes.FirstOrDefault(n => n.Id == Model.EsmTtx.AlarmTypeId);

            // type "other" for alert source scenario - we don't need "no video section"
            if ((SelectedAlarmType != null)&&(SelectedAlarmType.Id == 101))
            {
                // For Id 101 the free-text box is forced on, whatever the type's Name.
                ShowAlertOther = true;
                Model.EsmTtx.AlarmTypeNoVideo = null;
            }
            // just clear the value of alert type - we already selected the correct one in the previous if statement
            else
              Model.EsmTtx.AlarmTypeOther="";
            

            // set the HasVideo/NoVideo  properties
            if (Model.EsmTtx.IsAlarmTypeNoVideo != null)
            {
                // HasVideo's setter derives NoVideo, which writes IsAlarmTypeNoVideo back and
                // clears the no-video type when video is present; the lookup below restores the
                // type from EsmIntrusionAlarmTypes only when an Id is stored.
                HasVideo = !Model.EsmTtx.IsAlarmTypeNoVideo.Value;

                SelectedNoVideoType = Model.EsmTtx.AlarmTypeNoVideoId == null ? null : Model.EsmIntrusionAlarmTypes.FirstOrDefault(n => n.Id == Model.EsmTtx.AlarmTypeNoVideoId);
            }
            else
            {
                // The fields are set directly so neither setter runs, which keeps
                // IsAlarmTypeNoVideo null instead of writing false into it; the two notifications
                // update the view by hand.
                hasVideo = false;
                noVideo = false;
                NotifyPropertyChanged("HasVideo");
                NotifyPropertyChanged("NoVideo");
            }


            // Cleared only at the end, so later selection changes made by the user go through the
            // normal intrusion rules.
            isEditing = false;
        }
                      
        private void HandleSaveCommand(object parameter)
        {
            // check the input for errors first
            Model.ClearErrors();
            var validator = new TtxEsmAlertValidator();
            ValidationResult validationResult = validator.Validate(Model.EsmTtx);

            // On failure, each error is added to Model.Errors as a validation error and shown in a
            // popup. Nothing is saved and the form keeps its values.
            if (!validationResult.IsValid)
            {
                foreach (var validationError in validationResult.Errors)
                {
                    ModelError modelError = new ModelError(validationError.PropertyName, validationError.ErrorMessage, ModelErrorType.Validation);
                    Model.Errors.Add(modelError);
                }

                var window = new ValidationErrors(this.Model);
                window.DisplayPopup();
            }
            else
            {
                // do we have the same scenario number?
                PritavikTtxEsm detail = Model.EsmTtxs.FirstOrDefault(a=>a.ScenarioNumber==Model.EsmTtx.ScenarioNumber);

                // Matching is by ScenarioNumber alone: an edited copy keeps its number and so
                // overwrites its original in place, while a scenario from HandleAddScenario
                // normally matches nothing and is appended.
                if (detail != null)
                {
                    detail.AlarmTypeId = Model.EsmTtx.AlarmTypeId;
                    detail.AlarmTypeOther = Model.EsmTtx.AlarmTypeOther;
                    // An AlarmTypeNoVideoId of 0 is stored as null, here and for new scenarios.
                    detail.AlarmTypeNoVideoId = Model.EsmTtx.AlarmTypeNoVideoId == 0 ? null : Model.EsmTtx.AlarmTypeNoVideoId;
                    detail.AlarmTypeNoVideoOther = Model.EsmTtx.AlarmTypeNoVideoOther;
                    detail.IsAlarmTypeNoVideo = Model.EsmTtx.IsAlarmTypeNoVideo;
                }
                else
                {
                    Model.EsmTtx.AlarmTypeNoVideoId = Model.EsmTtx.AlarmTypeNoVideoId == 0 ? null : Model.EsmTtx.AlarmTypeNoVideoId;
                    // FacilityTypeId is cleared only on new scenarios; an update leaves the list
                    // item's value as it was.
                    Model.EsmTtx.FacilityTypeId = null;
                    // The list now references this object; ReSetScreen below replaces Model.EsmTtx
                    // so further input does not change it.
                    Model.EsmTtxs.Add(Model.EsmTtx);
                }                
                IsSaveAvailable = false;
                ReSetScreen();
            }
        }

        #endregion
    }
}

/*
 * Runs the ESM alert entry screen. One editable alert is kept in Model.EsmAlert, and the entered
 * alerts live in Model.EsmDrills. Property setters chain into each other: choosing an alarm type
 * sets IsIntrusion, which clears the video answers; HasVideo always drives NoVideo, and NoVideo
 * writes IsAlarmTypeNoVideo. Add and Save both run HandleSaveCommand, which checks for a duplicate
 * time of day and runs the validator. It then either appends the alert or copies it onto the
 * listed entry with the same AlarmNumber, rebuilds the list sorted and renumbered, and starts a
 * fresh alert. HandleAddEditDetails loads a copy for editing and sets IsSaveAvailable, so the next
 * save updates instead of appending.
 */
using System;
using System.Windows;
using FenteVo.Modules.Drills.Helpers;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FluentValidation;
using FluentValidation.Results;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;



namespace FenteVo.Modules.Drills.Helpers
{
    public class EsmAlertInformationHelper : BaseViewHelper<IEsmAlertInformation, EsmDrillModel>
    {
        IEsmDrillService service;

        PritavikFacilityType selectedFacilityType = new PritavikFacilityType();
        PritavikIntroductionMethod selectedIntroduction = new PritavikIntroductionMethod();
        /// <summary>
        /// Starts at 1. On an empty list the constructor's Count + 1 equals it, so the
        /// NextAlertNumber setter skips writing AlarmNumber.
        /// </summary>
        int nextAlertNumber = 1;
        bool showFacilityOther;
        bool showIntroOther;
        PritavikAlarmType alarmType;
        PritavikAlarmType noVideoType;
        bool hasVideo;
        bool noVideo;
        bool isIntrusion;
        bool showAlertOther;
        bool showVideoOther;
        bool isAddAvailable;
        bool isSaveAvailable;
        /// <summary>
        /// Read only by IsIntrusion. When true, it stops an unset no-video answer from being reset
        /// when an intrusion type is chosen.
        /// </summary>
        bool isEditing;

        public bool IsSaveAvailable
        {
            get
            {
                return isSaveAvailable;
            }
            set
            {
                // The setter always sets IsAddAvailable to the opposite value, so the two flags
                // stay complementary. HandleSaveCommand reads IsAddAvailable to choose between
                // appending and updating.
                isSaveAvailable = value;
                NotifyPropertyChanged("IsSaveAvailable");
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

        public PritavikIntroductionMethod SelectedIntroduction
        {
            get
            {
                return selectedIntroduction;
            }
            set
            {
                // Model.EsmAlert must be non-null whenever ShowIntroOther ends up false, because
                // the clearing step below dereferences it without a check. A null selection clears
                // the flag and the Other text but leaves IntroductionMethodId as it was.
                selectedIntroduction = value;
                if (value != null)
                {
                    if (Model.EsmAlert != null)
                    {
                        Model.EsmAlert.IntroductionMethodId = value.Id;
                    }
                    // The match is exact and case-sensitive, so only an item named exactly "Other"
                    // shows the free-text field.
                    ShowIntroOther = selectedIntroduction.Name == "Other";
                }
                else
                {
                    ShowIntroOther = false;
                }
                NotifyPropertyChanged("SelectedIntroduction");
                //Clear model property if not appropriate
                if (ShowIntroOther == false)
                {
                    Model.EsmAlert.IntroductionMethodOther = "";
                }
            }
        }

        public PritavikFacilityType SelectedFacilityType
        {
            get
            {
                return selectedFacilityType;
            }
            set
            {
                // This works like SelectedIntroduction. The Id is copied only for a non-null
                // selection, and the Other text is wiped whenever the new item is not named
                // "Other". Model.EsmAlert must therefore exist when this is set.
                selectedFacilityType = value;
                if (value != null)
                {
                    if (Model.EsmAlert != null)
                    {
                        Model.EsmAlert.FacilityTypeId = value.Id;
                    }
                    ShowFacilityOther = selectedFacilityType.Name == "Other";
                }
                else
                {
                    ShowFacilityOther = false;
                }
                NotifyPropertyChanged("SelectedFacilityType");
                //Clear model property if not appropriate
                if (ShowFacilityOther == false)
                {
                    Model.EsmAlert.FacilityTypeOther = "";
                }
            }
        }

        public bool ShowFacilityOther
        {
            get
            {
                return showFacilityOther;
            }
            set
            {
                showFacilityOther = value;
                NotifyPropertyChanged("ShowFacilityOther");
            }
        }

        public bool ShowIntroOther
        {
            get
            {
                return showIntroOther;
            }
            set
            {
                showIntroOther = value;
                NotifyPropertyChanged("ShowIntroOther");
            }
        }

        public int NextAlertNumber
        {
            get
            {
                return nextAlertNumber;
            }
            set
            {
                // The write to Model.EsmAlert.AlarmNumber happens only on a change. If the value
                // equals the stored one, the alert keeps whatever AlarmNumber it had, which is why
                // HandleSaveCommand assigns AlarmNumber again before adding. The cast to short
                // assumes the count stays in short range.
                if (nextAlertNumber != value)
                {
                    nextAlertNumber = value;
                    Model.EsmAlert.AlarmNumber = (short?)value;

                    NotifyPropertyChanged("NextAlertNumber");
                }
            }
        }

        public bool ShowVideoOther
        {
            get
            {
                return showVideoOther;
            }
            set
            {
                showVideoOther = value;
                NotifyPropertyChanged("ShowVideoOther");
            }
        }

        public bool ShowAlertOther
        {
            get
            {
                return showAlertOther;
            }
            set
            {
                showAlertOther = value;
                NotifyPropertyChanged("ShowAlertOther");
            }
        }

        public PritavikAlarmType SelectedAlarmType
        {
            get
            {
                return alarmType;
            }
            set
            {
                // The first branch runs only for a non-null type that differs from the current
                // one. Id 3 turns IsIntrusion on; any other Id turns it off, which clears every
                // no-video field. Re-setting the same instance skips all of this. Null clears the
                // two flags but leaves AlarmTypeId on the model.
                if (value != null && value != alarmType)
                {
                    alarmType = value;
                    IsIntrusion = alarmType.Id == 3;
                    ShowAlertOther = alarmType.Name == "Other";
                    if (Model.EsmAlert != null)
                    {
                        Model.EsmAlert.AlarmTypeId = value.Id;
                    }
                }
                else
                {
                    alarmType = value;

                    if (value == null)
                    {
                        ShowAlertOther = false;
                        IsIntrusion = false;
                    }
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
                // Null, or the same instance, only replaces the backing field. ShowVideoOther and
                // AlarmTypeNoVideoId are not reset here; IsIntrusion and NoVideo clear them
                // themselves.
                if (value != null && value != noVideoType)
                {
                    noVideoType = value;
                    ShowVideoOther = noVideoType.Name == "Other";
                    if (Model.EsmAlert != null)
                    {
                        Model.EsmAlert.AlarmTypeNoVideoId = value.Id;
                    }
                }
                else
                {
                    noVideoType = value;
                }
                NotifyPropertyChanged("SelectedNoVideoType");
            }
        }

        public bool IsIntrusion
        {
            get
            {
                return isIntrusion;
            }
            set
            {
                isIntrusion = value;
                NotifyPropertyChanged("IsIntrusion");
                // Trace for false: HasVideo = false makes NoVideo true, which writes
                // IsAlarmTypeNoVideo = true. The explicit NoVideo = false that follows writes
                // false and clears the no-video id, text and selection. The model ends with
                // IsAlarmTypeNoVideo = false.
                if (value == false)
                {
                    Model.EsmAlert.AlarmTypeNoVideo = null;
                    HasVideo = false;
                    NoVideo = false;
                    Model.EsmAlert.AlarmTypeNoVideoId = null;
                    Model.EsmAlert.AlarmTypeNoVideoOther = "";
                    SelectedNoVideoType = null;
                    ShowVideoOther = false;
                }
                else
                {
                    //if no original answer do not choose an answer for the user
                    if (Model.EsmAlert.AlarmTypeNoVideoId == null && isEditing==false)
                    {
                        // This pair goes through the same true-then-false NoVideo sequence, so
                        // IsAlarmTypeNoVideo is then put back to null. That leaves the question
                        // unanswered rather than stored as false.
                        HasVideo = false;
                        NoVideo = false;
                        Model.EsmAlert.IsAlarmTypeNoVideo = null;
                    }
                }


            }
        }

        public bool HasVideo
        {
            get
            {
                return hasVideo;
            }
            set
            {
                hasVideo = value;
                NotifyPropertyChanged("HasVideo");
                // NoVideo is always forced to the opposite value, so its setter runs on every
                // HasVideo change and writes the model.
                NoVideo = !hasVideo;
            }
        }

        public bool NoVideo
        {
            get
            {
                return noVideo;
            }
            set
            {
                noVideo = value;
                NotifyPropertyChanged("NoVideo");
                if(Model.EsmAlert!=null)
                {
                    Model.EsmAlert.IsAlarmTypeNoVideo = value;
                    // When the answer is false, the no-video details would contradict it, so they
                    // are cleared together with the bound selection.
                    if(!value)
                    {
                        //Clean up target specific model properties
                        Model.EsmAlert.AlarmTypeNoVideoId = null;
                        Model.EsmAlert.AlarmTypeNoVideoOther = "";
                        SelectedNoVideoType = null;
                    }
                }
            }
        }
        public ActionCommand AddCommand
        { get; set; }

        public ActionCommand SaveCommand
        { get; set; }

        public ActionCommand CancelCommand
        { get; set; }

        public ICommand AddEditDetailsClicked { get; set; }

        public EsmAlertInformationHelper(IEsmAlertInformation view, EsmDrillModel model, IEsmDrillService service)
            : base(view, model)
        {
            // Model.EsmAlert is created before NextAlertNumber and the Selected* setters run,
            // because those setters write into it. Model.EsmDrills must already exist here, since
            // Count is read from it.
            this.service = service;
            //Create EsmAlert
            model.EsmAlert = new PritavikEsmDrill();
            // A new alert starts at the current time of day. The fixed 1900-01-01
            // date means only time of day counts; the duplicate check and the sort rebuild every
            // time on that same date.
            model.EsmAlert.AlarmTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            // The first free number is count plus one. For example, three entries give 4.
            NextAlertNumber = Model.EsmDrills.Count + 1;
            IsAddAvailable = true;
            IsSaveAvailable = false;


            //Create commands 
            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            AddCommand = new ActionCommand(HandleAddCommand);
            SaveCommand = new ActionCommand(HandleSaveCommand);
            CancelCommand = new ActionCommand(HandleCancelCommand);
            SelectedFacilityType = new PritavikFacilityType();
            // An empty PritavikAlarmType is not null, so it goes through the first branch of the
            // setter and sets IsIntrusion from its Id, clearing the no-video fields of the new
            // alert.
            SelectedAlarmType = new PritavikAlarmType();
            SelectedIntroduction = new PritavikIntroductionMethod();

            // The handler watches this collection instance only. UpdateAlarmNumbers replaces the
            // collection and subscribes again.
            model.EsmDrills.CollectionChanged += EsmAlerts_CollectionChanged;

        }
        void HandleCancelCommand(object parameter)
        {
            ReSetScreen();
        }
        void HandleAddCommand(object parameter)
        {
            // Add and Save share one path. Whether the alert is appended or updated depends on
            // IsAddAvailable at the time of the click.
            HandleSaveCommand(parameter);
        }

        void EsmAlerts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only removals are handled; the action is matched by its enum name. Adds and
            // replacements made by this class already call UpdateAlarmNumbers themselves.
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                ((PritavikEsmDrill)e.OldItems[0]).Drill = null;
                UpdateAlarmNumbers();
                // The reset discards any alert being entered, because its AlarmNumber could now
                // point to a different entry.
                ReSetScreen();
            }
        }

        /// <summary>
        /// Upon adding,removing, or replacing an alert in the alerts collection, this method is called in order to rearrange the numerical
        /// order of the alerts based on the chronological order of time
        /// </summary>
        void UpdateAlarmNumbers()
        {
            ObservableCollection<PritavikEsmDrill> collection = new ObservableCollection<PritavikEsmDrill>();

            // The sort uses time of day only. For example, entries #1 at 09:15 and #2 at 08:30
            // come back as #1 at 08:30 and #2 at 09:15. OrderBy is stable, so equal times keep
            // their order. Every entry must have a non-null AlarmTime.
            ObservableCollection<PritavikEsmDrill> esmCollection = new ObservableCollection<PritavikEsmDrill>(Model.EsmDrills.OrderBy(x => new DateTime(1900, 1, 1, x.AlarmTime.Value.Hour, x.AlarmTime.Value.Minute, x.AlarmTime.Value.Second)));
            //loop through and create new esmalerts in new collection 
            short num = 1;
            foreach (var alert in esmCollection)
            {
                // Fresh instances are built, and only the properties listed below are carried
                // over. Anything else on the old entries, such as Drill, is left at the new
                // object's defaults.
                PritavikEsmDrill newAlert = new PritavikEsmDrill();
                newAlert.AlarmNumber = num++;
                newAlert.AlarmTypeId = alert.AlarmTypeId;
                newAlert.AlarmTypeOther = alert.AlarmTypeOther;
                newAlert.IsAlarmTypeNoVideo = alert.IsAlarmTypeNoVideo;
                newAlert.AlarmTypeNoVideoId = alert.AlarmTypeNoVideoId;
                newAlert.FacilityTypeId = alert.FacilityTypeId;
                newAlert.FacilityTypeOther = alert.FacilityTypeOther;
                newAlert.FacilityLocation = alert.FacilityLocation;
                newAlert.AlarmRecipient = alert.AlarmRecipient;
                newAlert.AlarmTime = alert.AlarmTime;
                newAlert.IntroductionMethodId = alert.IntroductionMethodId;
                newAlert.IntroductionMethodOther = alert.IntroductionMethodOther;
                newAlert.VideoNo = alert.VideoNo;
                newAlert.VideoYes = alert.VideoYes;
                newAlert.AlarmTypeNoVideoOther = alert.AlarmTypeNoVideoOther;

                collection.Add(newAlert);
            }
            //transfer to model collection 
            Model.EsmDrills = new ObservableCollection<PritavikEsmDrill>();
            foreach (PritavikEsmDrill esmA in collection)
            {
                Model.EsmDrills.Add(esmA);
            }
            Model.EsmDrills.CollectionChanged += EsmAlerts_CollectionChanged;
        }

        /// <summary>
        /// Resets screen to how it was upon entry of the screen
        /// </summary>
        private void ReSetScreen()
        {
            //Create EsmAlert
            Model.EsmAlert = new PritavikEsmDrill();
            // Same default as the constructor.
            Model.EsmAlert.AlarmTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            SelectedAlarmType = null;
            SelectedFacilityType = null;
            SelectedIntroduction = null;

            IsSaveAvailable = false;
            IsAddAvailable = true;
            // If the count is unchanged, the setter skips the write, and the new alert keeps its
            // default AlarmNumber until save assigns one.
            NextAlertNumber = Model.EsmDrills.Count +1;
        }
        private void HandleAddEditDetails(object parameter)
        {
            // The parameter must be a listed PritavikEsmDrill. The edit is held in Model.EsmAlert and
            // written back by AlarmNumber on save.
            PritavikEsmDrill sender = (PritavikEsmDrill)parameter;
            //Set Model EsmAlert
            Model.EsmAlert = service.CopyEsmDrillAlert(sender);
            // This also sets IsAddAvailable to false, which makes HandleSaveCommand take the
            // update branch.
            IsSaveAvailable = true;

            // An Id missing from AlarmTypes yields null. A found type can change IsIntrusion and
            // clear the copy's no-video fields before they are read below.
            SelectedAlarmType = Model.EsmAlert.AlarmTypeId == null ? null : Model.AlarmTypes.FirstOrDefault(n => n.Id == Model.EsmAlert.AlarmTypeId && Model.EsmAlert.AlarmTypeId != null);

            // AlarmNumber must be set on listed entries; .Value throws on null.
            NextAlertNumber = Model.EsmAlert.AlarmNumber.Value;
            if (SelectedAlarmType != null && SelectedAlarmType.Id == 4)
            {
                ShowAlertOther = true;
                Model.EsmAlert.AlarmTypeNoVideo = null;
            }
            else //clean up target specific model properties
            {
                Model.EsmAlert.AlarmTypeOther = string.Empty;
            }

            if(Model.EsmAlert.IsAlarmTypeNoVideo != null)
            {
                // For a stored true, HasVideo becomes false and NoVideo true, which keeps the
                // no-video id so the selection below can restore it. For a stored false, NoVideo
                // becomes false, which clears that id.
                HasVideo = (bool)!Model.EsmAlert.IsAlarmTypeNoVideo;
                SelectedNoVideoType = Model.EsmAlert.AlarmTypeNoVideoId == null ? null : Model.IntrusionAlarmTypes.FirstOrDefault(n => n.Id == Model.EsmAlert.AlarmTypeNoVideoId && Model.EsmAlert.AlarmTypeNoVideoId !=null);
            }
            else
            {
                // The backing fields are set directly and the notifications raised by hand. This
                // bypasses the NoVideo setter, so the copy's IsAlarmTypeNoVideo stays null and
                // neither answer appears chosen.
                hasVideo = false;
                noVideo = false;
                NotifyPropertyChanged("HasVideo");
                NotifyPropertyChanged("NoVideo");
            }
            isEditing=false;
            // These setters wipe the Other text of the copy when the restored item is not named
            // "Other", or when the lookup finds nothing.
            SelectedFacilityType = Model.EsmAlert.FacilityTypeId == null ? null : Model.FacilityTypes.FirstOrDefault(n => n.Id == Model.EsmAlert.FacilityTypeId.Value);
            SelectedIntroduction = Model.EsmAlert.IntroductionMethodId == null ? null : Model.IntroductionMethods.FirstOrDefault(n => n.Id == Model.EsmAlert.IntroductionMethodId.Value);

        }
        private void HandleSaveCommand(object parameter)
        {
           
            //Clear old errors
            Model.ClearErrors();
            if (Model.EsmAlert != null)
            {
                //GUARDS
                //check for multiple alerts at same time. 
                foreach (var alert in Model.EsmDrills.Where(x => x.AlarmNumber != Model.EsmAlert.AlarmNumber))
                {
                    if (Model.EsmAlert.AlarmTime != null)
                    {
                        DateTime convertedAlertTime = new DateTime(1900, 1, 1, alert.AlarmTime.Value.Hour, alert.AlarmTime.Value.Minute, alert.AlarmTime.Value.Second);
                        DateTime convertedAlertTime2 = new DateTime(1900, 1, 1, Model.EsmAlert.AlarmTime.Value.Hour, Model.EsmAlert.AlarmTime.Value.Minute, Model.EsmAlert.AlarmTime.Value.Second);
                        if (DateTime.Compare(convertedAlertTime, convertedAlertTime2) == 0)
                        {
                            Model.Errors.Add(new ModelError("AlertTime", "An alert of the same Time already exists. ", ModelErrorType.Validation));
                        }
                    }
                }
                //validate esmAlert
                EsmDrillValidator validator = new EsmDrillValidator();
                ValidationResult results = validator.Validate(Model.EsmAlert);
                // A duplicate-time error blocks the save even when the validator passes. Validator
                // failures are then added after it, and everything is shown in one popup.
                if (!results.IsValid || Model.Errors.Count > 0)
                {
                    //assign them to model.errors
                    foreach (ValidationFailure failure in results.Errors)
                    {
                        ModelError mError = new ModelError(failure.PropertyName,
                        failure.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(mError);
                    }
                    ValidationErrors error = new ValidationErrors(Model);
                    error.DisplayPopup();
                }
                else
                {
                    if (IsAddAvailable == true)
                    {
                        //if EsmAlerts has not been initialized 
                        if (Model.EsmDrills == null)
                        {
                            Model.EsmDrills = new ObservableCollection<PritavikEsmDrill>();
                        }
                        // The number is assigned here because the NextAlertNumber setter may have
                        // skipped writing it. UpdateAlarmNumbers renumbers the list anyway.
                        Model.EsmAlert.AlarmNumber = (short)NextAlertNumber;
                        Model.EsmDrills.Add(Model.EsmAlert);
                    }
                    else
                    {
                        //find old esm drill add it edit it and save it
                        PritavikEsmDrill oldEsmDrill = Model.EsmDrills.FirstOrDefault(x => x.AlarmNumber == Model.EsmAlert.AlarmNumber);
                        oldEsmDrill.AlarmNumber = Model.EsmAlert.AlarmNumber;
                        oldEsmDrill.AlarmTypeId = Model.EsmAlert.AlarmTypeId;
                        oldEsmDrill.AlarmTypeOther = Model.EsmAlert.AlarmTypeOther;
                        oldEsmDrill.IsAlarmTypeNoVideo = Model.EsmAlert.IsAlarmTypeNoVideo;
                        oldEsmDrill.AlarmTypeNoVideoId = Model.EsmAlert.AlarmTypeNoVideoId;
                        oldEsmDrill.FacilityTypeId = Model.EsmAlert.FacilityTypeId;
                        oldEsmDrill.FacilityTypeOther = Model.EsmAlert.FacilityTypeOther;
                        oldEsmDrill.FacilityLocation = Model.EsmAlert.FacilityLocation;
                        oldEsmDrill.AlarmRecipient = Model.EsmAlert.AlarmRecipient;
                        oldEsmDrill.AlarmTime = Model.EsmAlert.AlarmTime;
                        oldEsmDrill.IntroductionMethodId = Model.EsmAlert.IntroductionMethodId;
                        oldEsmDrill.IntroductionMethodOther = Model.EsmAlert.IntroductionMethodOther;
                        oldEsmDrill.VideoNo = Model.EsmAlert.VideoNo;
                        oldEsmDrill.VideoYes = Model.EsmAlert.VideoYes;
                        oldEsmDrill.AlarmTypeNoVideoOther = Model.EsmAlert.AlarmTypeNoVideoOther;
                      
                    }
                    // Rebuilding after either branch keeps numbers 1..n in time order, and the
                    // reset then readies a blank alert.
                    UpdateAlarmNumbers();
                    ReSetScreen();
                }
            }
            else 
            {
                // This runs only when no current alert exists, which the constructor and
                // ReSetScreen otherwise prevent.
                ModelError error = new ModelError("",
                    "Please select the Alert for which you want to enter information by clicking the 'Details' button.",
                    ModelErrorType.Validation);
                Model.Errors.Add(error);
                ValidationErrors ve = new ValidationErrors(Model);
                ve.DisplayPopup();
            }
        }
    }
}

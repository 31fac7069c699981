/*
 * Edits a CCS drill's list of alerts through one working alert, Model.CcsDrill, which the view
 * binds to. A new alert is filled in that buffer and appended on save. Details loads an existing
 * alert into the buffer, which switches the helper from add mode to edit mode, and save then
 * copies the buffer back onto the matching list entry. After every save or removal, the list is
 * rebuilt in time-of-day order and numbered from 1, and the buffer is reset for the next alert.
 * The complaint count text sets the size of the buffer's complaint list.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FluentValidation.Results;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Helpers
{
    public class CcsAlertInformationHelper : BaseViewHelper<ICcsAlertInformation, CcsDrillModel>
    {
        ICcsDrillService service;
        /// <summary>
        /// Raw text from the view. It is kept as a string so that empty or non-numeric input can be
        /// told apart from a count.
        /// </summary>
        private string numberOfComplaints;
        private bool isAddAvailable;
        /// <summary>
        /// Add mode and edit mode always take opposite values, because the IsSaveAvailable setter
        /// also sets IsAddAvailable. HandleSave reads IsAddAvailable to choose between appending
        /// and updating.
        /// </summary>
        private bool isSaveAvailable;
        private int nextAlertNumber = 1;

        public bool IsSaveAvailable
        {
            get { return isSaveAvailable; }
            set 
            { 
                isSaveAvailable = value;
                NotifyPropertyChanged("IsSaveAvailable");
                // Setting IsSaveAvailable to false is enough to bring the screen back to add mode.
                // ReSetScreen still sets both properties.
                this.IsAddAvailable = !isSaveAvailable;                  
            }            
        }

        public bool IsAddAvailable 
        {
            get { return isAddAvailable; }
            set 
            { 
                isAddAvailable = value;
                NotifyPropertyChanged("IsAddAvailable");
            }  
        }

        public string NumberOfComplaints
        {
            get { return numberOfComplaints; }
            set
            {
                numberOfComplaints = value;
                NotifyPropertyChanged("NumberOfComplaints");
                // Runs on every assignment, even when the value is unchanged. It is also how
                // ReSetScreen and HandleAddEditDetails make the complaint list follow the text.
                HandleNumberOfComplaintsChanged();
            }
        }
        public int NextAlertNumber
        {
            get { return nextAlertNumber; }
            set
            {
                // The buffer's AlarmNumber is written only when the number really changes. If the
                // value is already current, the buffer keeps whatever number it had.
                if (nextAlertNumber != value)
                {
                    nextAlertNumber = value;
                    if (this.Model.CcsDrill != null)
                    {
                        // The number is narrowed to short, as stored on the alert.
                        this.Model.CcsDrill.AlarmNumber = (short)value;
                    }                      
                    NotifyPropertyChanged("NextAlertNumber");
                }
            }
        }

        public ICommand AddInfoClicked
        { get; set; }

        public ICommand ComplaintDetailsClicked
        { get; set; }

        public ICommand AddEditDetailsClicked
        { get; set; }

        public ActionCommand AddCommand
        { get; set; }

        public ActionCommand CancelCommand
        { get; set; }

        public ICommand SaveClicked
        { get; set; }

        public ICommand NumberOfComplaintsChanged
        { get; set; }

        public ICommand DataStreamSelectionChanged
        { get; set; }
                
        public ICommand SelectAestheticQualities
        { get; set; }      

        public CcsAlertInformationHelper(ICcsAlertInformation view, CcsDrillModel model, ICcsDrillService service)
            : base(view, model) 
        {
            this.service = service;
            // Shows the number the new alert will get if it is appended, for example 4 when three
            // alerts already exist.
            NextAlertNumber = model.CcsDrills.Count + 1;
            // Only the time of day matters, so the date is fixed at 1 Jan 1900. The time starts at
            // the current time of day.
            Model.CcsDrill = new PritavikCcsDrill() { AlarmNumber = (short)NextAlertNumber, AlarmNotificationTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second) };
            // With IsSaveAvailable false, the helper starts in add mode.
            this.IsAddAvailable = true;
            this.IsSaveAvailable = false;

            AddInfoClicked = new ActionCommand(this.HandleAddInfoClicked);            
            ComplaintDetailsClicked = new ActionCommand(HandleComplaintDetails);
            AddEditDetailsClicked = new ActionCommand(this.HandleAddEditDetails);
            SaveClicked = new ActionCommand(this.HandleSave);
            DataStreamSelectionChanged = new ActionCommand(HandleDataStreamSelectionChanged);
            AddCommand = new ActionCommand(HandleAddCommand);
            CancelCommand = new ActionCommand(HandleCancelCommand);

            // The handler belongs to this collection instance. UpdateAlarmNumbers replaces the
            // collection and attaches the handler again, because otherwise later removals would go
            // unnoticed.
            Model.CcsDrills.CollectionChanged += CcsAlerts_CollectionChanged;
        }
        
        /// <summary>
        /// Only removals are handled, and the action is matched by its enum name. The additions
        /// made by HandleSave also raise this event and are ignored here.
        /// </summary>
        private void CcsAlerts_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(e.Action.ToString().CompareTo("Remove") == 0)
            {
                ((PritavikCcsDrill)(e.OldItems[0])).Drill = null;
                // Removing an alert leaves a gap in the numbering, so the list is renumbered and
                // the screen is reset. For example, removing alert 2 of 3 turns the old alert 3
                // into alert 2.
                UpdateAlarmNumbers();
                ReSetScreen();
            }
        }
        /// <summary>
        /// Discards the buffer, including any edit in progress, and returns to add mode. The list
        /// itself is left unchanged.
        /// </summary>
        private void HandleCancelCommand(object parameter)
        {
            ReSetScreen();            
        }

        /// <summary>
        /// Add and Save share one path, and the current mode decides whether the alert is appended
        /// or an existing one is updated.
        /// </summary>
        private void HandleAddCommand(object parameter)
        {
            HandleSave(parameter);
        }

        /// <summary>
        /// The buffer is replaced first, so clearing NumberOfComplaints clears the new buffer and
        /// not an alert already in the list. The buffer takes the next number itself, because
        /// NextAlertNumber writes it only when the number changes (not after a Cancel).
        /// </summary>
        private void ReSetScreen()
        {
            Model.CcsDrill = new PritavikCcsDrill() { AlarmNumber = (short)(Model.CcsDrills.Count + 1) };
            Model.CcsDrill.AlarmNotificationTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            NumberOfComplaints = string.Empty;
            IsSaveAvailable = false;
            this.IsAddAvailable = true;
            NextAlertNumber = Model.CcsDrills.Count + 1;
        }

        private void HandleAddInfoClicked(object parameter)
        {
            // Opens a new Ccs3d popup each time. The popup is given no model.
            IPopup notification = new Ccs3d();
            notification.DisplayPopup();
        }

        private void HandleDataStreamSelectionChanged(object parameter)
        {
            // A null selection changes nothing, so the Other field keeps its current visibility.
            if (parameter != null)
            {
                var alarmType = (PritavikAlarmType)parameter;
                // Only the alarm type with Id 41 shows the free-text Other field.
                if (alarmType.Id == 41)
                {
                    View.ShowHideOtherField(Visibility.Visible);
                }
                else
                {
                    View.ShowHideOtherField(Visibility.Collapsed);
                    if (Model.CcsDrill != null)
                    {
                        // Clears the text when the field is hidden, so an earlier Other value does
                        // not stay on the alert.
                        Model.CcsDrill.AlarmTypeOther = "";
                    }
                }
            }
        }

        /// <summary>
        /// Empty text clears the count and the complaint list. Text that is not a number of zero or
        /// more shows a message. A number that differs from the current count resizes the list.
        /// </summary>
        private void HandleNumberOfComplaintsChanged()
        {
            if (Model.CcsDrill != null && !string.IsNullOrEmpty(NumberOfComplaints))
            {
                int numOfComplains;
                // Negative numbers count as invalid input, the same as text that is not a number.
                bool isParsed = int.TryParse(NumberOfComplaints, out numOfComplains) && numOfComplains >= 0;
                if (isParsed)
                {
                    if (Model.CcsDrill.PritavikCcsDrillComplains == null)
                    {
                        ResetComplaints(Model.CcsDrill, numOfComplains);
                    }
                    else if (Model.CcsDrill.PritavikCcsDrillComplains.Count != numOfComplains)
                    {
                        // The list is resized only when the count differs. For example, typing the
                        // count the list already has leaves the complaints and their details as
                        // they are.
                        ResetComplaints(Model.CcsDrill, numOfComplains);
                    }
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }
            }
            else
            {
                Model.CcsDrill.NumberOfComplaints = null;
                Model.CcsDrill.PritavikCcsDrillComplains.Clear();
            }
        }

        private void HandleComplaintDetails(object parameter)
        {
            // Uses the count stored on the buffer by ResetComplaints, not the text box. A count of
            // zero opens no popup and shows the same message as invalid text.
            if (Model.CcsDrill != null)
            {
                int numOfComplains;
                bool isParsed = int.TryParse(Model.CcsDrill.NumberOfComplaints, out numOfComplains);
                if (isParsed && numOfComplains > 0)
                {
                    if (Model.CcsDrill.PritavikCcsDrillComplains == null || Model.CcsDrill.PritavikCcsDrillComplains.Count != numOfComplains)
                    {
                        // Makes sure the popup gets exactly as many complaint rows as the stored
                        // count says.
                        ResetComplaints(Model.CcsDrill, numOfComplains);
                    }

                    // The popup edits the buffer's complaints directly.
                    IPopup notification = new CcsDrillComplain(Model.CcsDrill);
                    notification.DisplayPopup();
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Complaints");
                }
            }
        }

        /// <summary>
        /// Works on the complaint list of Model.CcsDrill. Growing appends rows numbered after the
        /// existing ones: with 2 rows and a count of 4, it adds ComplainNumber 3 and 4. Shrinking
        /// removes rows from the end: with 4 rows and a count of 1, it removes indexes 3, 2 and 1.
        /// In both cases the remaining rows keep their data and numbers.
        /// </summary>
        private void ResetComplaints(PritavikCcsDrill drill, int numOfComplains)
        {
            int exisitingCount = Model.CcsDrill.PritavikCcsDrillComplains.Count;
            if (numOfComplains > exisitingCount)
            {
                for (int i = exisitingCount; i < numOfComplains; i++)
                {
                    Model.CcsDrill.PritavikCcsDrillComplains.Add(new PritavikCcsDrillComplain() { ComplainNumber = (short)(i + 1) });
                }
            }
            else if (numOfComplains < exisitingCount)
            {
                for (int i = exisitingCount - 1; i >= numOfComplains; i--)
                {
                    Model.CcsDrill.PritavikCcsDrillComplains.RemoveAt(i);
                }
            }
            // The text is stored only after the list matches it, so HandleComplaintDetails can
            // trust the stored count.
            Model.CcsDrill.NumberOfComplaints = NumberOfComplaints;
        }

        private void HandleAddEditDetails(object parameter)
        {
            var ccsDrill = (PritavikCcsDrill)parameter;
            // The buffer becomes whatever the service returns for the chosen list entry.
            // HandleSave later writes the buffer's fields onto the list entry with the same
            // AlarmNumber.
            Model.CcsDrill = service.CopyCcsDrillAlert(ccsDrill);
            // Setting the text also runs the resize handler, so the buffer's complaint list
            // matches the loaded count.
            NumberOfComplaints = Model.CcsDrill.NumberOfComplaints;
            NextAlertNumber = (short)Model.CcsDrill.AlarmNumber;
            // Switches to edit mode, which also turns off IsAddAvailable.
            IsSaveAvailable = true;
        }

        private void HandleSave(object parameter)
        {
            // Errors are cleared first, so the popup lists only the problems from this attempt.
            Model.ClearErrors();
            var addCcsDrill = Model.CcsDrill;
            // A buffer without a positive AlarmNumber is rejected with the Details message and is
            // not validated.
            if (addCcsDrill != null && addCcsDrill.AlarmNumber > 0)
            {
                // Excludes the entry with the buffer's own number, so in edit mode an alert is not
                // reported as clashing with itself.
                var alerts = from d in Model.CcsDrills
                             where d.AlarmNumber != Model.CcsDrill.AlarmNumber
                             select d;
                foreach (PritavikCcsDrill drill in alerts)
                {
                    if (Model.CcsDrill.AlarmNotificationTime != null)
                    {
                        DateTime alertTime = new DateTime(1900, 1, 1, drill.AlarmNotificationTime.Value.Hour, drill.AlarmNotificationTime.Value.Minute, drill.AlarmNotificationTime.Value.Second);
                        DateTime numTime = new DateTime(1900, 1, 1, Model.CcsDrill.AlarmNotificationTime.Value.Hour, Model.CcsDrill.AlarmNotificationTime.Value.Minute, Model.CcsDrill.AlarmNotificationTime.Value.Second);
                        // Only the hour, minute and second are compared. For example, 09:15:00
                        // clashes with any other alert at 09:15:00, whatever date part either
                        // value has.
                        if (DateTime.Compare(alertTime, numTime) == 0)
                        {
                            Model.Errors.Add(new ModelError("AlertTime", "An alert of the same Time already exists. ", ModelErrorType.Validation));
                        }
                    }
                }

                var validator = new CcsDrillValidator();
                ValidationResult result = validator.Validate(addCcsDrill);
                // The time clash is not part of the validator, so the validator's failures are
                // added to it and all problems are shown together in one popup.
                if (!result.IsValid || Model.Errors.Count > 0)
                {
                    foreach (ValidationFailure failure in result.Errors)
                    {
                        ModelError error = new ModelError(failure.PropertyName, failure.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(error);
                    }
                    ValidationErrors errorView = new ValidationErrors(Model);
                    errorView.DisplayPopup();
                }
                else
                {
                    // In add mode the buffer object itself is appended. ReSetScreen then gives the
                    // screen a fresh buffer, so later edits do not change the stored alert.
                    if (IsAddAvailable)
                    {
                        if (Model.CcsDrills == null)
                        {
                            Model.CcsDrills = new ObservableCollection<PritavikCcsDrill>();
                        }
                        Model.CcsDrills.Add(Model.CcsDrill);
                    }
                    else
                    {
                        // Edit mode finds the entry by AlarmNumber. The numbers stay unique
                        // because UpdateAlarmNumbers numbers them 1 to n after every change.
                        var existingCcsDrill = Model.CcsDrills.FirstOrDefault(x => x.AlarmNumber == Model.CcsDrill.AlarmNumber);
                        existingCcsDrill.AlarmNumber = Model.CcsDrill.AlarmNumber;
                        existingCcsDrill.AlarmTypeId = Model.CcsDrill.AlarmTypeId;
                        existingCcsDrill.AlarmType = Model.CcsDrill.AlarmType;
                        existingCcsDrill.AlarmTypeOther = Model.CcsDrill.AlarmTypeOther;
                        existingCcsDrill.AlarmLocation = Model.CcsDrill.AlarmLocation;
                        existingCcsDrill.AlarmNotificationTime = Model.CcsDrill.AlarmNotificationTime;
                        existingCcsDrill.NumberOfComplaints = Model.CcsDrill.NumberOfComplaints;
                        existingCcsDrill.OtherComment = Model.CcsDrill.OtherComment;

                        // The complaints are rebuilt as new objects rather than shared with the
                        // buffer. Later changes to the buffer's rows therefore do not reach the
                        // saved alert.
                        existingCcsDrill.PritavikCcsDrillComplains.Clear();
                        if (Model.CcsDrill.PritavikCcsDrillComplains != null && Model.CcsDrill.PritavikCcsDrillComplains.Count > 0)
                        {
                            foreach (PritavikCcsDrillComplain complain in Model.CcsDrill.PritavikCcsDrillComplains)
                            {
                                PritavikCcsDrillComplain drillComplain = new PritavikCcsDrillComplain();
                                drillComplain.ComplainNumber = complain.ComplainNumber;
                                drillComplain.Problem = complain.Problem;
                                drillComplain.Location = complain.Location;
                                drillComplain.Time = complain.Time;
                                existingCcsDrill.PritavikCcsDrillComplains.Add(drillComplain);
                            }
                        }
                    }
                    // Renumbering happens before the reset, so the reset's next number is the list
                    // count plus one.
                    UpdateAlarmNumbers();
                    ReSetScreen();
                }
            }
            else
            {
                var error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                Model.Errors.Add(error);
                ValidationErrors errorView = new ValidationErrors(Model);
                errorView.DisplayPopup();
            }
        }

        /// <summary>
        /// Builds a new list sorted by time of day and numbered from 1. For example, alerts at
        /// 10:00, 08:30 and 09:15 become 1 at 08:30, 2 at 09:15 and 3 at 10:00. OrderBy is stable,
        /// so alerts with the same time keep their earlier order.
        /// </summary>
        private void UpdateAlarmNumbers()
        {
            var ccsDrills = new ObservableCollection<PritavikCcsDrill>();
            var drills = new ObservableCollection<PritavikCcsDrill>(Model.CcsDrills.OrderBy(x => (new DateTime(1900, 1, 1, x.AlarmNotificationTime.Value.Hour, x.AlarmNotificationTime.Value.Minute, x.AlarmNotificationTime.Value.Second))));
            short number = 1;
            foreach (var ccsDrill in drills)
            {
                // Each entry is rebuilt as a new alert object with its fields and complaints
                // copied. The old entries are not reused.
                PritavikCcsDrill drill = new PritavikCcsDrill();
                drill.AlarmNumber = number++;
                drill.AlarmTypeId = ccsDrill.AlarmTypeId;
                drill.AlarmTypeOther = ccsDrill.AlarmTypeOther;
                drill.AlarmLocation = ccsDrill.AlarmLocation;
                drill.AlarmNotificationTime = ccsDrill.AlarmNotificationTime;
                drill.NumberOfComplaints = ccsDrill.NumberOfComplaints;
                drill.OtherComment = ccsDrill.OtherComment;

                if (ccsDrill.PritavikCcsDrillComplains != null && ccsDrill.PritavikCcsDrillComplains.Count > 0)
                {
                    foreach (PritavikCcsDrillComplain complain in ccsDrill.PritavikCcsDrillComplains)
                    {
                        PritavikCcsDrillComplain drillComplain = new PritavikCcsDrillComplain();
                        drillComplain.ComplainNumber = complain.ComplainNumber;
                        drillComplain.Problem = complain.Problem;
                        drillComplain.Location = complain.Location;
                        drillComplain.Time = complain.Time;
                        drill.PritavikCcsDrillComplains.Add(drillComplain);
                    }
                }
                ccsDrills.Add(drill);
            }
            // Assigns a new collection rather than clearing the old one. Clearing would raise
            // CollectionChanged with a Reset action on the old collection.
            Model.CcsDrills = new ObservableCollection<PritavikCcsDrill>();
            foreach (var drill in ccsDrills)
            {
                Model.CcsDrills.Add(drill);
            }

            Model.CcsDrills.CollectionChanged += CcsAlerts_CollectionChanged;
        }


    }
}

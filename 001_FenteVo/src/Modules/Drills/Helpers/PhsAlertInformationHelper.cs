/*
 * Backs an alert-entry form for a drill. One working alert in Model.PhsAlert is edited, then
 * either appended to Model.PhsDrillAlerts or copied onto the listed alert with the same number.
 * After that the list is rebuilt in time order and the form is reset. Add and Save both run
 * HandleSaveClicked, and the IsSaveAvailable/IsAddAvailable pair decides which of the two paths it
 * takes. Editing loads a service copy of a listed alert, so the list changes only on save. The
 * working alert's case rows are grown or trimmed to match the number-of-cases text.
 */
namespace FenteVo.Modules.Drills.Helpers
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using FenteVo.Modules.Drills.Models;
    using FenteVo.Modules.Drills.Services;
    using FenteVo.Modules.Drills.Views;
    using FenteVo.Modules.Shared.Views;
    using FenteVo.Source.Models;
    using FenteVo.Source.UI;
    using FenteVo.Source.Validators;

    using FluentValidation.Results;

    public partial class PhsAlertInformationHelper : BaseViewHelper<IPhsAlertInformation, PhsDrillModel>
    {
        #region Private Fields

        /// <summary>
        /// Used only to copy a listed alert before it is edited, so edits stay off the list until
        /// saved.
        /// </summary>
        private IPhsDrillService service;

        private PritavikPhsEventDetectionSystem selectedEDS;

        private bool isAddAvailable;

        private bool isSaveAvailable;

        /// <summary>
        /// Starts at 1; its setter also writes the value into the working alert's AlertNumber.
        /// </summary>
        private int nextAlertNumber = 1;

        private string numberOfCases;

        #endregion

        #region Constructor(s)

        public PhsAlertInformationHelper(IPhsAlertInformation view, PhsDrillModel model, IPhsDrillService service)
            : base(view, model)
        {
            this.service = service;

            // Alerts are numbered from 1, so with three alerts already listed the next one is 4.
            this.NextAlertNumber = this.Model.PhsDrillAlerts.Count + 1;
            // A new alert starts at the current time of day. The fixed
            // 1900-01-01 date means only the time part counts when alerts are compared or sorted.
            this.Model.PhsAlert = new PritavikPhsDrillAlert { NextNumber = this.NextAlertNumber, AlertTime = new System.DateTime(1900, 1, 1, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second) };
            
            // Add mode is the starting state; the IsSaveAvailable setter on the next line sets
            // IsAddAvailable again, to the opposite of its value.
            this.IsAddAvailable = true;
            this.IsSaveAvailable = false;
            this.AddClicked = new ActionCommand(this.HandleAddCommand);
            this.AddEditDetailsClicked = new ActionCommand(this.HandleAddEditDetailsClicked);
            this.SaveClicked = new ActionCommand(this.HandleSaveClicked);
            this.AddInfoClicked = new ActionCommand(this.HandleAddInfoClicked);
            this.CaseDetailsClicked = new ActionCommand(this.HandleCaseDetailsClicked);
            this.CancelCommand = new ActionCommand(this.HandleCancelCommand);
            
            // Removing an alert from the list by any caller renumbers the rest and resets the form
            // through this handler.
            this.Model.PhsDrillAlerts.CollectionChanged += this.PhsDetails_CollectionChanged;
        }

        /// <summary>
        /// Only removals are handled. The first removed alert is detached from its drill, then the
        /// remaining alerts are renumbered in time order and the form returns to add mode.
        /// </summary>
        private void PhsDetails_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                ((PritavikPhsDrillAlert)e.OldItems[0]).Drill = null;

                this.UpdateAlertNumbers();
                this.ReSetScreen();
            }
        }

        #endregion

        #region Public Properties

        public ICommand AddInfoClicked { get; set; }

        public ICommand CaseDetailsClicked { get; set; }

        public ICommand AddClicked { get; set; }

        public ICommand SaveClicked { get; set; }

        public ICommand AddEditDetailsClicked { get; set; }

        public ICommand NumberOfCasesChanged { get; set; }

        public ICommand CancelCommand { get; set; }

        public bool IsSaveAvailable
        {
            get
            {
                return this.isSaveAvailable;
            }

            set
            {
                this.isSaveAvailable = value;
                this.NotifyPropertyChanged("IsSaveAvailable");

                // Keeps the two modes exclusive: entering edit mode disables Add, and leaving it
                // enables Add. Setting IsAddAvailable alone does not touch IsSaveAvailable.
                this.IsAddAvailable = !this.isSaveAvailable;
            }
        }

        public bool IsAddAvailable
        {
            get
            {
                return this.isAddAvailable;
            }

            set
            {
                this.isAddAvailable = value;
                this.NotifyPropertyChanged("IsAddAvailable");
            }
        }

        public string NumberOfCases
        {
            get
            {
                return this.numberOfCases;
            }

            set
            {
                this.numberOfCases = value;
                this.NotifyPropertyChanged("NumberOfCases");

                // The text is stored and announced even with no working alert; parsing and
                // case-row syncing run only when one exists.
                if (this.Model.PhsAlert != null)
                {
                    this.HandleNumberOfCasesChanged();
                }
            }
        }

        public int NextAlertNumber
        {
            get
            {
                return this.nextAlertNumber;
            }

            set
            {
                // Skipped when the value is unchanged, so the working alert's AlertNumber is
                // written only on a real change.
                if (this.nextAlertNumber != value)
                {
                    this.nextAlertNumber = value;
                    if (this.Model.PhsAlert != null)
                    {
                        this.Model.PhsAlert.AlertNumber = (short)value;
                    }

                    this.NotifyPropertyChanged("NextAlertNumber");
                }
            }
        }

        public PritavikPhsEventDetectionSystem SelectedEDS
        {
            get
            {
                return this.selectedEDS;
            }

            set
            {
                this.selectedEDS = value;
                this.NotifyPropertyChanged("SelectedEDS");
                // The setter runs the handler even when set to null; the handler then does
                // nothing.
                this.HandleDataStreamSelectionChanged();
            }
        }

        #endregion

        #region Command Handlers

        private void HandleAddInfoClicked(object parameter)
        {
            IPopup popup = new FenteVo.Modules.Shared.Views.Phs3e();
            popup.DisplayPopup();
        }

        /// <summary>
        /// Accepts 0 to 32767. For example, "3" with one existing case row adds rows 2 and 3. Text
        /// that is not a number, or "-1", shows a message and leaves the model unchanged. Empty
        /// text sets NumberOfCases to null and removes every case row.
        /// </summary>
        private void HandleNumberOfCasesChanged()
        {
            if (!string.IsNullOrEmpty(this.NumberOfCases))
            {
                int value;

                bool parse = int.TryParse(this.NumberOfCases, out value);
                // The upper bound keeps the cast to short from overflowing.
                if (parse && value >= 0 && value <= short.MaxValue)
                {
                    this.Model.PhsAlert.NumberOfCases = (short)value;
                    if (this.Model.PhsAlert.PritavikPhsDrillComplains != null
                        && this.Model.PhsAlert.PritavikPhsDrillComplains.Count != value)
                    {
                        this.ResetCaseDetails(value);
                    }
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Cases!");
                    return;
                }
            }
            else
            {
                this.Model.PhsAlert.NumberOfCases = null;
                this.Model.PhsAlert.PritavikPhsDrillComplains.Clear();                    
            }
        }

        private void HandleCancelCommand(object parameter)
        {
            this.ReSetScreen();
        }

        /// <summary>
        /// Add and Save share one path; IsAddAvailable decides inside it whether the alert is
        /// appended or merged into an existing one.
        /// </summary>
        private void HandleAddCommand(object parameter)
        {
            this.HandleSaveClicked(parameter);
        }

        /// <summary>
        /// In add mode, choosing a detection system starts a fresh alert numbered count + 1 at the
        /// current time, dropping any unsaved input on the working alert. In edit mode only the
        /// working alert's system id changes.
        /// </summary>
        private void HandleDataStreamSelectionChanged()
        {
            if (this.SelectedEDS != null && this.IsAddAvailable)
            {
                int count = this.Model.PhsDrillAlerts.Count();
                this.Model.PhsAlert = new PritavikPhsDrillAlert
                                                          {
                                                              EventDetectionSystemId =
                                                                  this.SelectedEDS.Id,
                                                              AlertNumber =
                                                                  (short)(count + 1),
                                                              NextNumber = count + 1,
                                                              AlertTime =
                                                                  new System.DateTime(1900, 1 , 1,
                                                                  System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second)
                                                          };
            }
            else if (this.SelectedEDS != null && this.Model.PhsAlert != null)
            {
                this.Model.PhsAlert.EventDetectionSystemId = this.SelectedEDS.Id;
            }

        }

        /// <summary>
        /// Before the popup opens, the case rows are brought to the entered count, so it always
        /// shows one row per case; a count that is null or 0 shows a message instead.
        /// </summary>
        private void HandleCaseDetailsClicked(object parameter)
        {
            if (this.Model.PhsAlert != null)
            {
                if (this.Model.PhsAlert.NumberOfCases != null && this.Model.PhsAlert.NumberOfCases > 0)
                {
                    if (this.Model.PhsAlert.PritavikPhsDrillComplains == null
                        || this.Model.PhsAlert.PritavikPhsDrillComplains.Count != this.Model.PhsAlert.NumberOfCases)
                    {
                        this.ResetCaseDetails(this.Model.PhsAlert.NumberOfCases.Value);
                    }

                    IPopup popup = new PhsDetailComplain(this.Model.PhsAlert);
                    popup.DisplayPopup();
                }
                else
                {
                    MessageBox.Show("Enter a positive number for Number of Cases");
                }
            }
        }


        /// <summary>
        /// Grows or trims the rows to the target count. The growth loop stops at
        /// PhsAlert.NumberOfCases, so callers store that count first. For example, with 2 rows and
        /// 5 cases, rows with CaseNumber 3, 4 and 5 are added. With 5 rows and 2 cases, indexes 4,
        /// 3 and 2 are removed from the end, so the lower case numbers survive.
        /// </summary>
        private void ResetCaseDetails(int numOfComplains)
        {
            int existingComplainsCount = this.Model.PhsAlert.PritavikPhsDrillComplains.Count;
            if (numOfComplains > existingComplainsCount)
            {
                int count = existingComplainsCount;
                while (count < this.Model.PhsAlert.NumberOfCases)
                {
                    this.Model.PhsAlert.PritavikPhsDrillComplains.Add(new PritavikPhsDrillComplain() { CaseNumber = (short)(count + 1) });
                    count++;
                }
                return;
            }

            if (this.Model.PhsAlert.NumberOfCases < existingComplainsCount)
            {
                for (int count = existingComplainsCount - 1; count >= this.Model.PhsAlert.NumberOfCases; count--)
                {
                    this.Model.PhsAlert.PritavikPhsDrillComplains.RemoveAt(count);
                }
            }
        }

        /// <summary>
        /// Rebuilds the list sorted by time of day only and numbers it 1..n. For example, alerts at
        /// 10:05 and 09:30 become 2 and 1. Each alert and case row is rebuilt as a new object that
        /// carries only the fields set below. Every alert needs a non-null AlertTime because .Value
        /// is read.
        /// </summary>
        private void UpdateAlertNumbers()
        {
            ObservableCollection<PritavikPhsDrillAlert> alerts = new ObservableCollection<PritavikPhsDrillAlert>();
            ObservableCollection<PritavikPhsDrillAlert> list = new ObservableCollection<PritavikPhsDrillAlert>(this.Model.PhsDrillAlerts.OrderBy(x => new System.DateTime(1900, 1, 1, x.AlertTime.Value.Hour, x.AlertTime.Value.Minute, x.AlertTime.Value.Second)));

            short number = 1;
            PritavikPhsDrillAlert alert;
            PritavikPhsDrillComplain complain;
            foreach (PritavikPhsDrillAlert da in list)
            {
                alert = new PritavikPhsDrillAlert
                            {
                                AlertTime = da.AlertTime,
                                AlertLocation = da.AlertLocation,
                                EventDetectionSystemId = da.EventDetectionSystemId,
                                NumberOfCases = da.NumberOfCases,
                                AlertNumber = number++,
                            };

                foreach (PritavikPhsDrillComplain cp in da.PritavikPhsDrillComplains)
                {
                    complain = new PritavikPhsDrillComplain()
                                   {
                                       CaseNumber = cp.CaseNumber,
                                       Location = cp.Location,
                                       Symptom = cp.Symptom,
                                       Time = cp.Time
                                   };
                    alert.PritavikPhsDrillComplains.Add(complain);
                }

                alerts.Add(alert);
            }

            // The list is replaced by a new collection, so the removal handler must be attached to
            // it again below.
            this.Model.PhsDrillAlerts = new System.Collections.ObjectModel.ObservableCollection<PritavikPhsDrillAlert>(); 
            foreach (var al in alerts)
            {
                this.Model.PhsDrillAlerts.Add(al);    
            }
            this.Model.PhsDrillAlerts.CollectionChanged += this.PhsDetails_CollectionChanged;
        }

        /// <summary>
        /// Order matters here. The new working alert is created first so that the NextAlertNumber
        /// setter writes onto it. Clearing SelectedEDS does nothing more because its handler
        /// ignores null. The empty NumberOfCases then sets the alert's case count to null and
        /// clears its rows.
        /// </summary>
        private void ReSetScreen()
        {
            this.Model.PhsAlert = new PritavikPhsDrillAlert { NextNumber = this.Model.PhsDrillAlerts.Count + 1, AlertTime = new System.DateTime(1900, 1, 1, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second) };
            this.SelectedEDS = null;
            this.NextAlertNumber = this.Model.PhsDrillAlerts.Count + 1;
            this.IsSaveAvailable = false;
            this.IsAddAvailable = true;
            this.NumberOfCases = string.Empty;
        }

        /// <summary>
        /// The parameter is the listed alert to edit. Setting NumberOfCases syncs the copy's case
        /// rows, and IsSaveAvailable switches the form to edit mode.
        /// </summary>
        private void HandleAddEditDetailsClicked(object parameter)
        {
            var detail = (PritavikPhsDrillAlert)parameter;
            // This must come before the copy: in add mode the SelectedEDS setter creates a fresh
            // working alert, which the copy below then replaces.
            this.SelectedEDS =
                this.Model.SelectedEventDetectionSystems.FirstOrDefault(a => a.Id == detail.EventDetectionSystemId);
            this.Model.PhsAlert = this.service.CopyPhsDrillAlert(detail);
            this.Model.PhsAlert.NextNumber = (int)this.Model.PhsAlert.AlertNumber;
            this.NextAlertNumber = (int)this.Model.PhsAlert.AlertNumber;
            this.NumberOfCases = this.Model.PhsAlert.NumberOfCases != null
                                     ? this.Model.PhsAlert.NumberOfCases.ToString()
                                     : string.Empty;
            this.IsSaveAvailable = true;
        }

        /// <summary>
        /// Errors are cleared first, then a duplicate time check and the validator run. Any failure
        /// shows every collected error in a popup and keeps the form as it is. On success the alert
        /// is appended or merged, then the list is renumbered and the form reset.
        /// </summary>
        private void HandleSaveClicked(object parameter)
        {
            this.Model.ClearErrors();
            if (this.Model.PhsAlert != null && this.Model.PhsAlert.AlertNumber != null)
            {
                // Alerts with the working alert's own number are skipped, so an edited alert never
                // clashes with itself. The comparison uses only hour, minute and second.
                foreach (PritavikPhsDrillAlert existing in this.Model.PhsDrillAlerts.Where(x => x.AlertNumber != this.Model.PhsAlert.AlertNumber))
                {
                    if (this.Model.PhsAlert.AlertTime != null)
                    {
                        var time1 = new System.DateTime(1900, 1, 1, existing.AlertTime.Value.Hour, existing.AlertTime.Value.Minute, existing.AlertTime.Value.Second);
                        var time2 = new System.DateTime(1900, 1, 1, this.Model.PhsAlert.AlertTime.Value.Hour, this.Model.PhsAlert.AlertTime.Value.Minute, this.Model.PhsAlert.AlertTime.Value.Second);

                        if (System.DateTime.Compare(time1, time2) == 0)
                        {
                            this.Model.Errors.Add(new ModelError("AlertTime", "An alert of the same Event Detection System and Time already exists. ", ModelErrorType.Validation));
                        }
                    }                        
                }
                
                var validator = new PhsDrillAlertValidator();
                ValidationResult result = validator.Validate(this.Model.PhsAlert);
                // Duplicate-time errors already in Model.Errors block the save even when the
                // validator passes.
                if (!result.IsValid || this.Model.Errors.Count > 0)
                {
                    foreach (ValidationFailure error in result.Errors)
                    {
                        var modelError = new ModelError(error.PropertyName, error.ErrorMessage, ModelErrorType.Validation);
                        this.Model.Errors.Add(modelError);
                    }

                    IPopup popup = new ValidationErrors(this.Model);
                    popup.DisplayPopup();

                    return;
                }


                // In edit mode the listed alert with the same number receives the working alert's
                // fields. Its case rows are rebuilt as new objects, so the list never shares rows
                // with the working alert.
                if (this.IsAddAvailable)
                {
                    if (this.Model.PhsDrillAlerts == null)
                    {
                        this.Model.PhsDrillAlerts = new ObservableCollection<PritavikPhsDrillAlert>();
                    }

                    this.Model.PhsDrillAlerts.Add(this.Model.PhsAlert);
                }
                else
                {
                    PritavikPhsDrillAlert existing =
                        this.Model.PhsDrillAlerts.FirstOrDefault(x => x.AlertNumber == this.Model.PhsAlert.AlertNumber);
                    if (existing != null)
                    {
                        existing.AlertLocation = this.Model.PhsAlert.AlertLocation;
                        existing.AlertTime = this.Model.PhsAlert.AlertTime;
                        existing.AlertLocation = this.Model.PhsAlert.AlertLocation;
                        existing.EventDetectionSystemId = this.Model.PhsAlert.EventDetectionSystemId;
                        existing.NumberOfCases = this.Model.PhsAlert.NumberOfCases;
                        existing.PritavikPhsDrillComplains.Clear();

                        PritavikPhsDrillComplain complain;
                        if (this.Model.PhsAlert.PritavikPhsDrillComplains != null
                            && this.Model.PhsAlert.PritavikPhsDrillComplains.Count > 0)
                        {
                            foreach (PritavikPhsDrillComplain cp in this.Model.PhsAlert.PritavikPhsDrillComplains)
                            {
                                complain = new PritavikPhsDrillComplain()
                                               {
                                                   CaseNumber = cp.CaseNumber,
                                                   Location = cp.Location,
                                                   Symptom = cp.Symptom,
                                                   Time = cp.Time
                                               };
                                existing.PritavikPhsDrillComplains.Add(complain);
                            }
                        }
                    }
                }

                // Both the append and the merge path end by renumbering in time order and
                // returning the form to add mode.
                this.UpdateAlertNumbers();
                this.ReSetScreen();
            }
            else
            {
                // Reached when there is no working alert or it has no alert number yet.
                var error = new ModelError("", "Please select the Alert for which you want to enter information by clicking the 'Details' button.", ModelErrorType.Validation);
                this.Model.Errors.Add(error);

                IPopup popup = new ValidationErrors(this.Model);
                popup.DisplayPopup();
            }
        }
        #endregion

        #region Public Methods

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion
    }
}

/*
 * Drives a view for entering and editing water-quality alerts grouped under scenarios, and keeps a
 * flat, ordered list of alert details in the model in step with each scenario's own detail
 * collection. The constructor builds a check list of alarm parameters from the model and fills the
 * flat list. Commands then switch the screen between add mode and edit mode; editing works on a
 * copy of a detail made by the service, with its parameters ticked. Saving validates the selected
 * detail, writes it back to the matching scenario detail or appends it, renumbers every scenario's
 * alerts by time of day, and resets the screen.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Validators;
using FluentValidation.Results;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// View helper for the alert screen; IsAddAvailable and IsSaveAvailable are always opposite,
    /// and that flag decides whether a save appends a new detail or updates an existing one.
    /// </summary>
    public class WqmAlertInformationHelper : BaseViewHelper<IWqmAlertInformation, WqmTtxModel>
    {
        #region Constructor

        public WqmAlertInformationHelper(IWqmAlertInformation view, WqmTtxModel model, IWqmTtxService service)
            : base(view, model)
        {
            this.service = service;
            // Starts with a blank detail dated today and no scenario chosen, so a save before
            // picking a scenario falls into the error branch of HandleSaveCommand.
            SelectedDetail = new PritavikTtxWqmDetail() { AlertTime = DateTime.Today };

            // The check list is built before the flat list; both read Model.WqmAlarmParameters.
            GetAlarmparameters();
            UpdateWqmDetail();

            // Setting IsSaveAvailable to false also sets IsAddAvailable to true, so the screen
            // opens in add mode.
            IsAddAvailable = true;
            IsSaveAvailable = false;

            AddEditDetailsClicked = new ActionCommand(HandleAddEditDetails);
            SaveCommand = new ActionCommand(HandleSaveCommand);
            CancelCommand = new ActionCommand(HandleCancelCommand);
            AddCommand = new ActionCommand(HandleAddCommand);
            // Only removals matter to the handler. UpdateAlertNumbers replaces Model.WqmDetails
            // with a new collection and subscribes to that one again.
            Model.WqmDetails.CollectionChanged += WqmDetails_CollectionChanged;
        }

        #endregion Constructor

        #region Commands
        public ICommand AddWaterQualityParameter { get; set; }

        public ICommand SelectAlarmParameter { get; set; }

        public ICommand SaveCommand { get; set; }

        public ICommand AddEditDetailsClicked { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand AddCommand { get; set; }
        #endregion Commands

        #region Properties

        public PritavikTtxWqm SelectedWqmTtx
        {
            get { return selectedWqmTtx; }
            set
            {
                selectedWqmTtx = value;
                NotifyPropertyChanged("SelectedWqmTtx");
            }
        }

        public bool IsSaveAvailable
        {
            get { return isSaveAvailable; }
            set
            {
                isSaveAvailable = value;
                NotifyPropertyChanged("IsSaveAvailable");
                // Keeps the two flags inverse; HandleSaveCommand checks IsAddAvailable to choose
                // between update and append.
                IsAddAvailable = !isSaveAvailable;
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

        public bool ShowOther
        {
            get { return showOther; }
            set
            {
                if (showOther != value)
                {
                    showOther = value;
                    NotifyPropertyChanged("ShowOther");
                }
            }
        }

        public ObservableCollection<LookUpModel> CheckList
        {
            get { return checkList; }
            set
            {
                // Null is ignored, so once set, CheckList stays non-null.
                if (value != null && checkList != value)
                {
                    checkList = value;
                    NotifyPropertyChanged("CheckList");
                }
            }
        }

        public string OtherInfor
        {
            get { return otherinfor; }
            set
            {
                // Null is ignored; callers reset the text with an empty string instead.
                if (value != null)
                {
                    otherinfor = value;
                    NotifyPropertyChanged("OtherInfor");
                }
            }
        }

        public PritavikTtxWqmDetail SelectedDetail
        {
            get { return selectedDetail; }
            set
            {
                selectedDetail = value;
                NotifyPropertyChanged("SelectedDetail");
            }
        }
        #endregion Properties

        #region No-ICommands Methods
        private void WqmDetails_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Matches on the action's name; only the first removed item is handled.
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                UpdateTtxWqmDetails((PritavikTtxWqmDetail)e.OldItems[0]);
                ReSetScreen();
            }
        }

        private void UpdateTtxWqmDetails(PritavikTtxWqmDetail d)
        {
            // Unlinks the removed detail from its scenario before the alerts are renumbered from
            // each scenario's own detail collection.
            d.TtxWqm = null;
            
            UpdateAlertNumbers();
        }

        private void HandleCancelCommand(object parameter)
        {
            ReSetScreen();
        }

        private void HandleAddCommand(object parameter)
        {
            // Add and Save share one path; IsAddAvailable decides whether the detail is appended
            // or merged into an existing one.
            HandleSaveCommand(parameter);
        }

        private void UpdateWqmDetail()
        {
            // Builds a new flat list ordered by scenario and then by alert number, e.g. scenario 1
            // alerts 2 and 1 plus scenario 2 alert 1 become (1,1), (1,2), (2,1).
            Model.WqmDetails = new ObservableCollection<PritavikTtxWqmDetail>();

            foreach (var wqmInfo in Model.WqmTtxs.OrderBy(a => a.ScenarioNumber))
            {
                foreach (var item in wqmInfo.PritavikTtxWqmDetails.OrderBy(b => b.AlertNumber))
                {
                    Model.WqmDetails.Add(item);
                }
            }

            // Update Parameters with name of parameters
            foreach (var i in Model.WqmDetails.ToList())
            {
                i.Parameters = string.Empty;
                foreach (var j in i.PritavikTtxWqmAlarmParameters.ToList())
                {
                    PritavikAlarmParameter parameter = Model.WqmAlarmParameters.FirstOrDefault(n => n.Id == j.AlarmParameterId);
                    string currentParameter = parameter.Name;

                    if (parameter.Id == (int)AlarmParameter.Other)
                        currentParameter = currentParameter + " - " + j.AlarmParameterOther;

                    // Joins names with ", ", so three parameters A, B and C give "A, B, C". The
                    // Other parameter is shown as its name followed by " - " and the free text
                    // stored on the row.
                    i.Parameters += i.Parameters == string.Empty ? currentParameter : ", " + currentParameter;
                }
            }
        }

        private void GetAlarmparameters()
        {
            // Clearing instead of replacing keeps the same collection bound to the view; each
            // rebuilt item starts unchecked and gets its own change handler.
            if (CheckList == null)
                CheckList = new ObservableCollection<LookUpModel>();
            else
                CheckList.Clear();

            foreach (PritavikAlarmParameter wqmAlarmParameter in Model.WqmAlarmParameters.ToList())
            {
                LookUpModel item = new LookUpModel { Id = wqmAlarmParameter.Id, Name = wqmAlarmParameter.Name, IsChecked = false };
                item.PropertyChanged += m_PropertyChanged;
                CheckList.Add(item);
            }
        }

        /// <summary>
        /// Forwards each check-list item's property change through this class's
        /// NotifyPropertyChanged, so a tick reaches the IsChecked branch of the override.
        /// </summary>
        private void m_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(e.PropertyName);
        }

        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);

            // ShowOther ends up true only if a checked item is the Other parameter. The loop stops
            // at the first such item; otherwise each item sets it to false.
            if (propertyName == "IsChecked")
            {
                foreach (var item in CheckList)
                {
                    if (item.IsChecked)
                        this.ShowOther = item.Id == ((int)AlarmParameter.Other) ? true : false;
                    else
                        this.ShowOther = false;

                    if (this.ShowOther)
                        break;
                }
            }
            else if (propertyName == "SelectedWqmTtx" && (SelectedWqmTtx != null))
            {
                var selectedDetail = new PritavikTtxWqmDetail();
                // The next alert number is the count of flat-list details in that scenario plus
                // one, e.g. three existing alerts give 4.
                selectedDetail.AlertNumber = (short)(Model.WqmDetails.Where(x => x.ScenarioNumber == SelectedWqmTtx.ScenarioNumber).Count() + 1);
                selectedDetail.ScenarioNumber = SelectedWqmTtx.ScenarioNumber;
                selectedDetail.AlertTime = DateTime.Today;

                SelectedDetail = selectedDetail;
                // Choosing a scenario starts a fresh detail and clears every tick and the Other
                // text.
                GetAlarmparameters();
                OtherInfor = "";
                ShowOther = false;
            }
        }

        private void HandleAddEditDetails(object parameter)
        {
            //get all releces for the currentScenario
            SelectedWqmTtx = Model.WqmTtxs.FirstOrDefault(a => a.ScenarioNumber == ((PritavikTtxWqmDetail)parameter).ScenarioNumber);

            // Edits go to a copy from the service, so the listed detail changes only when the save
            // succeeds.
            SelectedDetail = service.CopyWqmDetail((PritavikTtxWqmDetail)parameter);

            GetAlarmparameters();
            OtherInfor = "";
            ShowOther = false;
            SelectedDetail.Parameters = string.Empty;
            Model.SelectedWaterQualityParameters = new ObservableCollection<PritavikTtxWqmAlarmParameter>(SelectedDetail.PritavikTtxWqmAlarmParameters);

            foreach (var item in CheckList)
            {
                // A check-list entry is ticked only when a parameter row has the same parameter id
                // and belongs to a detail with the selected detail's TtxWqmId and AlertNumber.
                PritavikTtxWqmAlarmParameter selectedItem = Model.SelectedWaterQualityParameters.FirstOrDefault(x => x.AlarmParameterId == item.Id && x.TtxWqmDetail.TtxWqmId == SelectedDetail.TtxWqmId && x.TtxWqmDetail.AlertNumber == SelectedDetail.AlertNumber);

                if (selectedItem != null)
                {
                    item.IsChecked = true;
                    string parameterValue = item.Name;

                    if (item.Id == ((int)AlarmParameter.Other))
                    {
                        OtherInfor = selectedItem.AlarmParameterOther;
                        parameterValue = parameterValue + " - " + selectedItem.AlarmParameterOther;
                    }
                    SelectedDetail.Parameters += SelectedDetail.Parameters == string.Empty ? parameterValue : ", " + parameterValue;
                }
            }

            // Switches to edit mode; IsAddAvailable becomes false, so the next save merges into
            // the existing detail instead of appending.
            IsSaveAvailable = true;
        }

        private void HandleSaveCommand(object parameter)
        {
            Model.ClearErrors();

            // An AlertNumber of 0 is treated as no scenario chosen; numbers are assigned from 1 in
            // the SelectedWqmTtx branch and in UpdateAlertNumbers.
            if (SelectedDetail != null && SelectedDetail.AlertNumber != 0)
            {
                // Compares time of day only, by moving both values onto 1900-01-01, so 09:30:00 on
                // any two days counts as the same time within one scenario.
                foreach (var item in SelectedWqmTtx.PritavikTtxWqmDetails.Where(x => x.AlertNumber != SelectedDetail.AlertNumber))
                {
                    if (SelectedDetail.AlertTime != null)
                    {
                        DateTime alertTime1 = new DateTime(1900, 01, 01, item.AlertTime.Value.Hour, item.AlertTime.Value.Minute, item.AlertTime.Value.Second);
                        DateTime alertTime2 = new DateTime(1900, 01, 01, SelectedDetail.AlertTime.Value.Hour, SelectedDetail.AlertTime.Value.Minute, SelectedDetail.AlertTime.Value.Second);

                        if (DateTime.Compare(alertTime1, alertTime2) == 0)
                        {
                            Model.Errors.Add(new ModelError("AlertTime", "An alert of the same scenario and time already exists. ", ModelErrorType.Validation));
                        }
                    }
                }

                // Checks run in order: no parameter ticked, then entry 8 ticked with empty text.
                // The Parameters summary is rebuilt only when both checks pass.
                if (CheckList.FirstOrDefault(x => x.IsChecked == true) == null)
                {
                    ModelError m_error = new ModelError("Parameter", "Water quality parameter must be selected", ModelErrorType.Validation);
                    Model.Errors.Add(m_error);
                }
                else if (CheckList.FirstOrDefault(x => x.IsChecked && x.Id == 8) != null && OtherInfor == string.Empty)
                {
                    ModelError m_error = new ModelError("Other Parameter", "Other Water quality parameter should not be empty", ModelErrorType.Validation);
                    Model.Errors.Add(m_error);
                }
                else
                {
                    SelectedDetail.Parameters = string.Empty;
                    foreach (var item in CheckList.Where(x => x.IsChecked == true))
                    {
                        string currentParameter = item.Name;

                        if (item.Id == (int)AlarmParameter.Other)
                            currentParameter = currentParameter + " - " + OtherInfor;

                        SelectedDetail.Parameters += SelectedDetail.Parameters == string.Empty ? currentParameter : ", " + currentParameter;
                    }

                    // Takes OtherInfor whenever the check list contains the Other entry, whether
                    // or not it is ticked.
                    Model.OtherAlarmParameter = CheckList.FirstOrDefault(o => o.Id == (int)AlarmParameter.Other) == null ? string.Empty : OtherInfor;
                }

                TtxWqmDetailValidator validator = new TtxWqmDetailValidator();
                ValidationResult validationResults = validator.Validate(SelectedDetail);

                // Validator failures are added to the manual errors, and all of them are shown in
                // one popup; the screen keeps its state so the user can correct it.
                if (!validationResults.IsValid || Model.Errors.Count > 0)
                {
                    foreach (ValidationFailure e in validationResults.Errors)
                    {
                        ModelError m_error = new ModelError(e.PropertyName, e.ErrorMessage, ModelErrorType.Validation);
                        Model.Errors.Add(m_error);
                    }

                    ValidationErrors validationErrors = new ValidationErrors(Model);
                    validationErrors.DisplayPopup();
                    return;
                }

                // In edit mode this finds the original detail in the scenario by scenario and
                // alert number, and the copied values are written back onto it.
                var currentSelectedDetail = SelectedWqmTtx.PritavikTtxWqmDetails.FirstOrDefault(x => x.ScenarioNumber == SelectedDetail.ScenarioNumber && x.AlertNumber == SelectedDetail.AlertNumber);

                if (currentSelectedDetail != null)
                {
                    //update values in SelectedDetail
                    currentSelectedDetail.TtxWqm = SelectedWqmTtx;
                    currentSelectedDetail.AlertNumber = SelectedDetail.AlertNumber;
                    currentSelectedDetail.AlertTime = SelectedDetail.AlertTime;
                    currentSelectedDetail.Location = SelectedDetail.Location;
                    currentSelectedDetail.WqmStation = SelectedDetail.WqmStation;
                    currentSelectedDetail.ScenarioNumber = SelectedDetail.ScenarioNumber;
                    currentSelectedDetail.Parameters = SelectedDetail.Parameters;

                    // Clear changed Parameters 
                    currentSelectedDetail.PritavikTtxWqmAlarmParameters.Clear();
                }

                // Clear Selected Parameters
                SelectedDetail.PritavikTtxWqmAlarmParameters.Clear();

                // Add the SelectedParameters with the values from checked items
                foreach (var item in CheckList.Where(x => x.IsChecked == true))
                {
                    // Each new parameter row points at SelectedDetail, and the same instance is
                    // also added to the matched original detail.
                    PritavikTtxWqmAlarmParameter wqmParamDetails = new PritavikTtxWqmAlarmParameter()
                    {
                        TtxWqmDetail = SelectedDetail,
                        AlarmParameterId = item.Id,
                        AlarmParameterOther = item.Id == (int)AlarmParameter.Other ? OtherInfor : string.Empty
                    };

                    SelectedDetail.PritavikTtxWqmAlarmParameters.Add(wqmParamDetails);

                    if (currentSelectedDetail != null)
                        currentSelectedDetail.PritavikTtxWqmAlarmParameters.Add(wqmParamDetails);
                }

                // If the screen is for Addition, add the values to the TtxWqm as well as in WqmDetails
                if (IsAddAvailable)
                {
                    // In add mode the new detail goes into both its scenario's collection and the
                    // flat list. The flat list's handler ignores additions.
                    var parentInfo = Model.WqmTtxs.FirstOrDefault(a => a.ScenarioNumber == SelectedDetail.ScenarioNumber);

                    // add the selected details to Ttx parent class's detail
                    parentInfo.PritavikTtxWqmDetails.Add(SelectedDetail);

                    Model.WqmDetails.Add(SelectedDetail);
                }

                // Renumbers before resetting, so the view shows the final alert numbers.
                UpdateAlertNumbers();
                ReSetScreen();
            }
            else
            {
                ModelError m_error = new ModelError("", "Please select the Sceanrio for which you want to enter information.", ModelErrorType.Validation);
                Model.Errors.Add(m_error);

                ValidationErrors validationErrors = new ValidationErrors(Model);
                validationErrors.DisplayPopup();
            }
        }

        private void UpdateAlertNumbers()
        {
            foreach (var wqmTtxInfo in Model.WqmTtxs)
            {
                // Orders by time of day only; for example 14:00, 08:15 and 10:00 become alerts 1
                // (08:15), 2 (10:00) and 3 (14:00).
                ObservableCollection<PritavikTtxWqmDetail> wqmSortedDetails = new ObservableCollection<PritavikTtxWqmDetail>(wqmTtxInfo.PritavikTtxWqmDetails.OrderBy(x => new DateTime(1900, 01, 01, x.AlertTime.Value.Hour, x.AlertTime.Value.Minute, x.AlertTime.Value.Second)));
                ObservableCollection<PritavikTtxWqmDetail> reSetTtxWqmDetails = new ObservableCollection<PritavikTtxWqmDetail>();

                //reset the selected parameters for all the records where deleted parameter was selected
                foreach (var item in wqmSortedDetails)
                {
                    Model.SelectedWaterQualityParameters = new ObservableCollection<PritavikTtxWqmAlarmParameter>(item.PritavikTtxWqmAlarmParameters);
                    // Builds a new detail that carries over everything except AlertNumber, which
                    // is assigned after the scenario's collection is cleared.
                    // Model.SelectedWaterQualityParameters ends up holding the last processed
                    // detail's rows.
                    var parameterInformation = new PritavikTtxWqmDetail()
                    {
                        AlertTime = item.AlertTime,
                        Location = item.Location,
                        WqmStation = item.WqmStation,
                        TtxWqm = item.TtxWqm,
                        ScenarioNumber = item.ScenarioNumber,
                        Parameters = item.Parameters
                    };

                    foreach (var selectedParam in Model.SelectedWaterQualityParameters)
                    {
                        parameterInformation.PritavikTtxWqmAlarmParameters.Add(selectedParam);
                    }

                    reSetTtxWqmDetails.Add(parameterInformation);
                }

                // The originals are removed and the numbered copies put in their place, in time
                // order.
                wqmTtxInfo.PritavikTtxWqmDetails.Clear();

                //update the all the existig records with the new alert numbers
                short reSetCounter = 1;
                foreach (var item in reSetTtxWqmDetails)
                {
                    item.AlertNumber = (short)reSetCounter++;
                    wqmTtxInfo.PritavikTtxWqmDetails.Add(item);
                }
            }

            // Rebuilds the flat list in the same scenario-then-alert order as UpdateWqmDetail; the
            // new instance needs its removal handler attached again.
            Model.WqmDetails = new ObservableCollection<PritavikTtxWqmDetail>();
            foreach (var wqmInfo in Model.WqmTtxs.OrderBy(a => a.ScenarioNumber))
            {
                foreach (var item in wqmInfo.PritavikTtxWqmDetails.OrderBy(b => b.AlertNumber))
                {
                    Model.WqmDetails.Add(item);
                }
            }

            Model.WqmDetails.CollectionChanged += WqmDetails_CollectionChanged;
        }

        private void ReSetScreen()
        {
            // Returns to add mode with a blank detail; SelectedWqmTtx becomes null, so the
            // NotifyPropertyChanged branch for that property does nothing.
            SelectedDetail = new PritavikTtxWqmDetail() { AlertTime = DateTime.Today };
            SelectedWqmTtx = null;
            GetAlarmparameters();
            OtherInfor = "";
            ShowOther = false;
            IsSaveAvailable = false;
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        #endregion No-ICommands Methods

        private string otherinfor = string.Empty;

        private ObservableCollection<LookUpModel> checkList = new ObservableCollection<LookUpModel>();

        private ObservableCollection<PritavikTtxWqmDetail> wqmDetails = new ObservableCollection<PritavikTtxWqmDetail>();

        /// <summary>
        /// Starts as an empty instance, not null, until ReSetScreen or a scenario choice replaces
        /// it.
        /// </summary>
        private PritavikTtxWqm selectedWqmTtx = new PritavikTtxWqm();

        private IWqmTtxService service;

        private PritavikTtxWqmDetail selectedDetail = null;

        private bool isAddAvailable;
        private bool isSaveAvailable;

        private bool showOther = false;
    }

}

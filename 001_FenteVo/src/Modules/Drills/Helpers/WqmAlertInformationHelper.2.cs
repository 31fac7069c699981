/*
 * Drives a form for entering and editing the water-quality alerts of a drill. The alert being
 * edited lives in Model.WqmDrill, and saved alerts live in Model.WqmDrills. A check list built
 * from Model.AlarmParameters records which alarm parameters the alert has, and checking the item
 * with Id 8 shows a free-text box (OtherInfor). Add and Save both run HandleSaveCommand, which
 * validates the alert, overwrites any listed alert with the same number and, in add mode, appends
 * the edited one. After every save or removal the list is sorted by time of day and renumbered
 * from 1, and the form resets to a blank alert.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using FenteVo.Source.UI;
using System.ComponentModel;
using System.Windows;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;
using System.Collections.Specialized;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Services;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.Validators;
using FluentValidation.Results;

namespace FenteVo.Modules.Drills.Helpers
{
    public class WqmAlertInformationHelper : BaseViewHelper<IWqmAlertInformation, WqmDrillModel>
    {
        #region constructor
        /// <summary>
        /// Supplies CopyWqmDetail, which is used both when an alert is opened for editing and when
        /// the renumbered list is rebuilt.
        /// </summary>
        private IWqmDrillService service;

        private PritavikWqmDrill selectedWqmDrill = new PritavikWqmDrill();

        /// <summary>
        /// Starts in add mode. The blank alert gets the number one past the list size (with three
        /// saved alerts it becomes number 4) and the current time of day on 1 January 1900. The
        /// CollectionChanged subscription is made last, so only later removals trigger renumbering.
        /// </summary>
        public WqmAlertInformationHelper(IWqmAlertInformation view, WqmDrillModel model, IWqmDrillService service)
            : base(view, model)
        {
            this.service = service;
            // This runs before Model.WqmDrill is replaced, so the number is also written straight
            // into the new drill below.
            this.NextAlertNumber = model.WqmDrills.Count + 1;
            Model.WqmDrill = new PritavikWqmDrill 
                                { AlarmNumber = (short)this.NextAlertNumber, 
                                    AlarmDetectionTime = new DateTime(1900,1,1,DateTime.Now.Hour,DateTime.Now.Minute,DateTime.Now.Second) };
            this.GetAlarmparameters();
            // Fills each saved alert's Parameters display text from its parameter rows.
            this.UpdateWqmDetail();
            this.IsAddAvailable = true;
            this.IsSaveAvailable = false;

            this.AddEditDetailsClicked = new ActionCommand(this.HandleAddEditDetails);
            this.SaveCommand = new ActionCommand(this.HandleSaveCommand);
            this.CancelCommand = new ActionCommand(this.HandleCancelCommand);
            this.AddCommand = new ActionCommand(this.HandleAddCommand);
            Model.WqmDrills.CollectionChanged += new NotifyCollectionChangedEventHandler(WqmDrills_CollectionChanged);
        }

        /// <summary>
        /// Reacts only to removals: a removal renumbers the whole list and then clears the form.
        /// </summary>
        private void WqmDrills_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                // Only the first removed item is read, so OldItems must hold at least one item for
                // a Remove.
                this.UpdateDrillWqmDrills((PritavikWqmDrill)e.OldItems[0]);

                ReSetScreen();
            }
        }

        private void UpdateDrillWqmDrills(PritavikWqmDrill d)
        {
            UpdateAlertNumbers();

        }

        #endregion

        #region Commands
        public ICommand AddWaterQualityParameter { get; set; }
        public ICommand SelectAlarmParameter { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand AddEditDetailsClicked { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand AddCommand { get; set; }
        #endregion


        #region Next Alert
        private int nextAlertNumber = 1;
        /// <summary>
        /// Setting this also stamps the number onto the alert being edited, if there is one. It
        /// notifies only when the value differs, and it starts at 1.
        /// </summary>
        public int NextAlertNumber
        {
            get { return this.nextAlertNumber; }
            set
            {
                if (this.nextAlertNumber != value)
                {
                    this.nextAlertNumber = value;
                    if (this.Model.WqmDrill != null)
                    {
                        this.Model.WqmDrill.AlarmNumber = (short)value;
                    }
                    NotifyPropertyChanged("NextAlertNumber");
                }
            }
        }
        #endregion

        #region IsSaveAvailable
        private bool isSaveAvailable;
        /// <summary>
        /// Keeps Save and Add availability opposite: setting this always sets IsAddAvailable to the
        /// inverse. True means a listed alert is being edited, and false means a new one is being
        /// entered. HandleSaveCommand reads IsAddAvailable to decide whether to append.
        /// </summary>
        public bool IsSaveAvailable
        {
            get
            {
                return this.isSaveAvailable;
            }
            set
            {
                this.isSaveAvailable = value;
                NotifyPropertyChanged("IsSaveAvailable");
                this.IsAddAvailable = !this.isSaveAvailable;
            }
        }
        #endregion

        #region IsAddAvailable
        private bool isAddAvailable;
        public bool IsAddAvailable
        {
            get
            {
                return this.isAddAvailable;
            }
            set
            {
                this.isAddAvailable = value;
                NotifyPropertyChanged("IsAddAvailable");
            }
        }
        #endregion

        #region Other Parameter
        private bool showOther;
        /// <summary>
        /// Controls the free-text box for the item with Id 8 and is recomputed from the check list
        /// whenever an item's IsChecked changes.
        /// </summary>
        public bool ShowOther
        {
            get { return this.showOther; }
            set
            {
                if (this.showOther != value)
                {
                    this.showOther = value;
                    NotifyPropertyChanged("ShowOther");
                }
            }
        }
        #endregion
                                                                                  

        #region CheckList
        private ObservableCollection<LookUpModel> checkList = new ObservableCollection<LookUpModel>();
        /// <summary>
        /// Null and the same instance are ignored, so this setter never makes the list null.
        /// </summary>
        public ObservableCollection<LookUpModel> CheckList 
        {
                get
                {
                    return this.checkList;
            }
                set
                {
                    if((value!=null)&&(checkList!=value))
                    {
                    this.checkList = value;
                        NotifyPropertyChanged("CheckList");
                }
            }
        }
        #endregion

        #region OtherInformation
        private string otherinfor = string.Empty;
        /// <summary>
        /// Null is ignored. An empty string means nothing was entered, which HandleSaveCommand
        /// rejects when Id 8 is checked.
        /// </summary>
        public string OtherInfor
        {
                get
                {
                    return otherinfor;
                }
                set
                {
                    if(value!=null)
                    {
                    otherinfor = value;
                        NotifyPropertyChanged("OtherInfor");
                    }
                }
        }
        #endregion

        #region Helper methods

        private void HandleCancelCommand(object parameter)
        {
            ReSetScreen();
        }

        /// <summary>
        /// Add and Save share one handler, and IsAddAvailable at that moment decides whether the
        /// alert is appended or an existing one is updated.
        /// </summary>
        private void HandleAddCommand(object parameter)
        {

            this.HandleSaveCommand(parameter);

        }

        /// <summary>
        /// Builds each alert's comma-separated Parameters text by looking each row's name up in
        /// Model.AlarmParameters, so every AlarmParameterId must exist there because the lookup
        /// result is dereferenced. For Id 8 the stored other text is appended: rows named A and B
        /// (Id 8, other text "x") give "A, B - x".
        /// </summary>
        private void UpdateWqmDetail()
        {
            foreach (var d in Model.WqmDrills.ToList())
            {
                d.Parameters = string.Empty;
                foreach (var a in d.PritavikWqmDrillAlarmParameters.ToList())
                {
                    FenteVo.Source.Models.PritavikAlarmParameter p = Model.AlarmParameters.FirstOrDefault(n => n.Id == a.AlarmParameterId);
                    var displayParameter = p.Id == 8 ? p.Name + " - " + a.AlarmParameterOther : p.Name;
                    d.Parameters += d.Parameters == string.Empty ? displayParameter : ", " + displayParameter;
                }

               
            }

        }

        /// <summary>
        /// Rebuilds the list with every item unchecked. An existing list is cleared and refilled
        /// rather than replaced, so bound views keep the same collection. Each item's
        /// PropertyChanged is routed through m_PropertyChanged.
        /// </summary>
        private void GetAlarmparameters()
        {
            if (this.CheckList == null)
            {
                this.CheckList = new ObservableCollection<LookUpModel>();
            }
            else
            {
                CheckList.Clear();
            }  

            foreach (var d in Model.AlarmParameters .ToList())
                {
                LookUpModel lookUpModel = new LookUpModel
                                              {
                                                  Id = d.Id,
                                                  Name = d.Name,
                                                  IsChecked= false
                                             };
                lookUpModel.PropertyChanged += m_PropertyChanged;
                this.CheckList.Add(lookUpModel);
            }
        }

        /// <summary>
        /// Re-raises item changes under the same property name, which lets the override below react
        /// to IsChecked.
        /// </summary>
        private void m_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(e.PropertyName);
            
        }

        /// <summary>
        /// After the base notification, an IsChecked change sets ShowOther true only if the item
        /// with Id 8 is checked. ShowOther's own notification uses a different name, so this does
        /// not loop.
        /// </summary>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);

            if (propertyName == "IsChecked")
            {
                bool other = false;
                foreach (LookUpModel item in this.CheckList)
                {
                    if (item.IsChecked == true && item.Id == 8)
                    {
                        other = true;
                       
                    }
                }
                this.ShowOther = other;
            
            }
         



        }




        /// <summary>
        /// Opens a listed alert for editing. The parameter must be a PritavikWqmDrill, and the
        /// drill returned by CopyWqmDetail for it becomes the edited drill.
        /// </summary>
        private void HandleAddEditDetails(object parameter)
        {
          
            this.Model.WqmDrill = service.CopyWqmDetail((PritavikWqmDrill)parameter);
            this.NextAlertNumber = (int)this.Model.WqmDrill.AlarmNumber;
            // The list is rebuilt unchecked and the other text is cleared before this drill's
            // selections are restored, so nothing from the previously edited alert carries over.
            this.GetAlarmparameters();
            this.OtherInfor = "";
            this.ShowOther = false;
            Model.SelectedAlarmParameters = new ObservableCollection<PritavikWqmDrillAlarmParameter>(this.Model.WqmDrill.PritavikWqmDrillAlarmParameters);

            // Checks each item whose Id appears among the drill's rows. Each IsChecked change
            // raised by an item passes through the forwarded notification, which may turn
            // ShowOther back on for Id 8.
            foreach (LookUpModel item in this.CheckList)
            {
                PritavikWqmDrillAlarmParameter x = Model.SelectedAlarmParameters.FirstOrDefault(n => n.AlarmParameterId == item.Id);
             
                if (x != null)
                {
                    item.IsChecked = true;
                    if (item.Id == 8)
                        OtherInfor = x.AlarmParameterOther;
                }
            }

            // Switches to edit mode, which also sets IsAddAvailable to false.
            this.IsSaveAvailable = true;


        }

        /// <summary>
        /// Validates and stores the edited alert. Errors are collected into Model.Errors from the
        /// duplicate-time check, the parameter selection and WqmDrillValidator, then shown together
        /// in one popup, and nothing is stored while any exist.
        /// </summary>
        private void HandleSaveCommand(object parameter)
        {

            Model.ClearErrors();

            if (Model.WqmDrill != null)
            {
                // A null AlarmNumber passes this test. Only an alert numbered 0, or a missing
                // Model.WqmDrill, falls through to the scenario error.
                if ((this.Model.WqmDrill.AlarmNumber != 0) ||
                    (!this.Model.WqmDrill.AlarmNumber.HasValue))
                {
                    // Each other alert, matched by number, is compared by time of day only, so
                    // 09:30:00 on both adds an error. Every listed alert's detection time is read
                    // through .Value.
                    foreach (var x in Model.WqmDrills.Where(x => x.AlarmNumber != this.Model.WqmDrill.AlarmNumber))
                    {

                        if (this.Model.WqmDrill.AlarmDetectionTime.HasValue)
                        {
                            DateTime codeToUpdate = new DateTime(1900, 1, 1, x.AlarmDetectionTime.Value.Hour, x.AlarmDetectionTime.Value.Minute, x.AlarmDetectionTime.Value.Second);
                            DateTime matchingCode = new DateTime(1900, 1, 1, this.Model.WqmDrill.AlarmDetectionTime.Value.Hour, this.Model.WqmDrill.AlarmDetectionTime.Value.Minute, this.Model.WqmDrill.AlarmDetectionTime.Value.Second);
                            if (DateTime.Compare(codeToUpdate, matchingCode) == 0)
                            {
                                Model.Errors.Add(new ModelError("AlertTime", "An alert of the same time already exists. ", ModelErrorType.Validation));
                            }

                        }
                    }

                    // The three branches are exclusive. No selection adds an error, as does Id 8
                    // checked with empty other text. Otherwise the Parameters text is rebuilt from
                    // the checked items in list order.
                    if (CheckList.FirstOrDefault(x => x.IsChecked) == null)
                    {
                        ModelError pError = new ModelError("Parameter", "Water quality parameter must be selected", ModelErrorType.Validation);
                        this.Model.Errors.Add(pError);
                    }
                    else if (CheckList.FirstOrDefault(x => x.IsChecked && x.Id == 8) != null && OtherInfor == string.Empty)
                    {
                        ModelError oError = new ModelError("Other Parameter", "Other Water quality parameter should not be empty", ModelErrorType.Validation);
                        this.Model.Errors.Add(oError);
                    }
                    else
                    {
                        Model.WqmDrill.Parameters = string.Empty;
                        foreach (var item in this.CheckList.Where(x => x.IsChecked))
                        {
                            var displayParameter = item.Name == "Other" ? item.Name + " - " + OtherInfor : item.Name;
                            Model.WqmDrill.Parameters += Model.WqmDrill.Parameters == string.Empty ? displayParameter : ", " + displayParameter;
                        }
                    }

                    // Failures from WqmDrillValidator are merged with the errors above, so a
                    // single popup lists them all.
                    WqmDrillValidator wqmValidation = new WqmDrillValidator();

                    var wqmResult = wqmValidation.Validate(this.Model.WqmDrill);

                    if ((!wqmResult.IsValid) || (this.Model.Errors.Count > 0))
                    {
                        foreach (ValidationFailure validationFailure in wqmResult.Errors)
                        {
                            ModelError error = new ModelError(validationFailure.PropertyName, validationFailure.ErrorMessage, ModelErrorType.Validation);

                            Model.Errors.Add(error);
                        }

                        ValidationErrors errorPopup = new ValidationErrors(Model);
                        errorPopup.DisplayPopup();
                        return;
                    }

                    // Edit

                    PritavikWqmDrill Wqmtoupdate = Model.WqmDrills.FirstOrDefault(x => x.AlarmNumber == this.Model.WqmDrill.AlarmNumber);

                    // A listed alert with the same number is treated as the one being edited. Its
                    // fields are overwritten and its rows cleared so they can be re-added below.
                    if (Wqmtoupdate != null)
                    {
                        Wqmtoupdate.AlarmNumber = Model.WqmDrill.AlarmNumber;
                        Wqmtoupdate.AlarmDetectionTime = Model.WqmDrill.AlarmDetectionTime;
                        Wqmtoupdate.Location = Model.WqmDrill.Location;
                        Wqmtoupdate.WqmStation = Model.WqmDrill.WqmStation;
                      
                        Wqmtoupdate.Parameters = Model.WqmDrill.Parameters;

                        Wqmtoupdate.PritavikWqmDrillAlarmParameters.Clear();

                    }
                    // Rows are recreated from the checked items, and only the Id 8 row keeps the
                    // other text. In edit mode each new row is also added to the listed alert, so
                    // both drills hold the same row objects.
                    Model.WqmDrill.PritavikWqmDrillAlarmParameters.Clear();
                    foreach (var item in this.CheckList.Where(x => x.IsChecked))
                        {
                        var p = new PritavikWqmDrillAlarmParameter
                        {
                            WqmDrill = this.Model.WqmDrill,
                            AlarmParameterId = item.Id,
                            AlarmParameterOther = item.Id != 8 ? string.Empty : this.OtherInfor
                        };

                        this.Model.WqmDrill.PritavikWqmDrillAlarmParameters.Add(p);
                        if (Wqmtoupdate != null)
                        {
                            Wqmtoupdate.PritavikWqmDrillAlarmParameters.Add(p);
                        }
                    }



                    // In add mode the edited drill itself is appended. In edit mode the list
                    // already holds the updated alert.
                    if (IsAddAvailable)
                    {
                        Model.WqmDrills.Add(this.Model.WqmDrill);
                    }


                    // Renumbering after each save means an alert entered with an earlier time
                    // takes its place in time order.
                    UpdateAlertNumbers();

                    this.ReSetScreen();
                   
                    return;
                }
            }

            // Reached when Model.WqmDrill is null or its number is 0.
            ModelError scenarioError = new ModelError("", "Please select the Sceanrio for which you want to enter information.", ModelErrorType.Validation);

            Model.Errors.Add(scenarioError);

            ValidationErrors epopup = new ValidationErrors(Model);
            epopup.DisplayPopup();

        }

        /// <summary>
        /// Renumbers all alerts by time of day. Alerts #1 at 10:05 and #2 at 09:30 become #1 at
        /// 09:30 and #2 at 10:05, and NextAlertNumber becomes 3. Each alert is rebuilt as a new
        /// drill with copied rows, passed through CopyWqmDetail and added to a new collection.
        /// </summary>
        private void UpdateAlertNumbers()
        {
            ObservableCollection<PritavikWqmDrill> OrderdWqm = new ObservableCollection<PritavikWqmDrill>();
            ObservableCollection<PritavikWqmDrill> tempObs = new ObservableCollection<PritavikWqmDrill>(Model.WqmDrills.OrderBy(x => new DateTime(1900, 1, 1, x.AlarmDetectionTime.Value.Hour, x.AlarmDetectionTime.Value.Minute, x.AlarmDetectionTime.Value.Second)));
            short count = 1;
           
            foreach (var t in tempObs)
            {
                // Model.SelectedAlarmParameters is overwritten for each alert and ends up holding
                // the rows of the latest alert in time order.
                Model.SelectedAlarmParameters = new ObservableCollection<PritavikWqmDrillAlarmParameter>(t.PritavikWqmDrillAlarmParameters);
                PritavikWqmDrill tempWQM =  new PritavikWqmDrill
                    {
                        AlarmNumber = count++,
                        AlarmDetectionTime = t.AlarmDetectionTime,
                        Location = t.Location,
                        WqmStation = t.WqmStation,
                        Parameters = t.Parameters
                    };

                foreach (var tempParams in Model.SelectedAlarmParameters)
                {
                    PritavikWqmDrillAlarmParameter parameter = new PritavikWqmDrillAlarmParameter();
                    parameter.AlarmParameterId = tempParams.AlarmParameterId;
                    parameter.AlarmParameterOther = tempParams.AlarmParameterOther;

                    tempWQM.PritavikWqmDrillAlarmParameters.Add(parameter);
                }

                OrderdWqm.Add(tempWQM);
            }

            // The list is replaced rather than cleared, which is why the removal handler is
            // attached again to the new collection below.
            Model.WqmDrills = new ObservableCollection<PritavikWqmDrill>();

            foreach (var item in OrderdWqm)
            {
                Model.WqmDrills.Add(this.service.CopyWqmDetail(item));
            }

                    this.NextAlertNumber = Model.WqmDrills.Count + 1;
          Model.WqmDrills.CollectionChanged += new NotifyCollectionChangedEventHandler(WqmDrills_CollectionChanged);
        }

        /// <summary>
        /// Returns the form to a blank alert at the current time of day with an unchecked list.
        /// Setting IsSaveAvailable to false puts the form back into add mode.
        /// </summary>
        private void ReSetScreen()
        {
            Model.WqmDrill = new PritavikWqmDrill();
            Model.WqmDrill.AlarmDetectionTime = new DateTime(1900, 1, 1, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            this.GetAlarmparameters();
            this.OtherInfor = "";
            this.ShowOther = false;
            this.IsSaveAvailable = false;
        }




        #endregion


        public override void Dispose()
        {
            base.Dispose();

        

        }

    }


}

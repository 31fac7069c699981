/*
 * Keeps a time-ordered, numbered list of component alerts for an exercise in step with the model's
 * per-component detail records. The constructor turns the Wqm, Ccs, Phs, Esm and Other detail
 * collections, and the Sce detail if it has a time, into ComponentAlertInfo rows by reflection,
 * tagging them with type ids 10, 20, 30, 40, 60 and 50 in that order. New rows come through
 * HandleSaveClicked, which validates, appends, renumbers and writes back. Removing a row from the
 * bound list fires ComponentAlertTimesChanged, which renumbers and prunes. Write-back runs
 * UpdateComponentDetails, which calls UpdateDetailsCollection and then LoadComponentAlert,
 * matching rows to detail records by alert time.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media.Media3D;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Views;
using FenteVo.Source.UI;
using ValidationError = FenteVo.Source.UI.ModelError;
using ValidationErrorType = FenteVo.Source.UI.ModelErrorType;
using FenteVo.Source.Models;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// View helper for an IComponentAlertTimes view whose state all lives on the shared FfsModel;
    /// it keeps Model.ComponentAlertTimes sorted by AlertTime, so index 0 is the earliest alert,
    /// which the Site Characterization check in HandleSaveClicked relies on.
    /// </summary>
    public class ComponentAlertTimeHelper : BaseViewHelper<IComponentAlertTimes, FfsModel>
    {
        /// <summary>
        /// Date chosen for the next alert; only its date part reaches the saved alert, and it is
        /// reset to now after each successful save.
        /// </summary>
        public DateTime AlertDate
        {
            get { return alertDate; }
            set
            {
                alertDate = value;
                NotifyPropertyChanged("AlertDate");
            }
        }

        /// <summary>
        /// Time chosen for the next alert; only its hour, minute and AM/PM survive the merge in
        /// HandleSaveClicked.
        /// </summary>
        public DateTime AlertTime
        {
            get { return alertTime; }
            set
            {
                alertTime = value;
                NotifyPropertyChanged("AlertTime");
            }
        }

        private IFfsService service;
        /// <summary>
        /// Backing fields for AlertDate and AlertTime; HandleSaveClicked merges the two into one
        /// DateTime.
        /// </summary>
        private DateTime alertDate;
        private DateTime alertTime;
        
        public ComponentAlertTimeHelper(IComponentAlertTimes view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;
            // A fresh editing row and list replace whatever the model held; the list is rebuilt
            // from the detail collections below.
            Model.ComponentAlertTime = new ComponentAlertInfo();
            Model.ComponentAlertTimes = new ObservableCollection<ComponentAlertInfo>();

            // The date starts on today and the time on midnight, since DateTime.Today carries a
            // zero time part.
            AlertDate = DateTime.Now;
            AlertTime = DateTime.Today;

            // Null or empty detail collections add no rows; each kind tags its rows with its own
            // type id.
            if (Model.CcsDetails != null && Model.CcsDetails.Count > 0)
            {
                foreach (var ccsDetail in Model.CcsDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(ccsDetail, 20));
                }
            }

            if (Model.PhsDetails != null && Model.PhsDetails.Count > 0)
            {
                foreach (var phsDetail in Model.PhsDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(phsDetail, 30));
                }
            }

            if (Model.WqmDetails != null && Model.WqmDetails.Count > 0)
            {
                foreach (var wqmDetail in Model.WqmDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(wqmDetail, 10));
                }
            }

            if (Model.EsmDetails != null && Model.EsmDetails.Count > 0)
            {
                foreach (var esmDetail in Model.EsmDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(esmDetail, 40));
                }
            }

            if (Model.OtherDetails != null && Model.OtherDetails.Count > 0)
            {
                foreach (var otherDetail in Model.OtherDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(otherDetail, 60));
                }
            }

            // The single Sce detail becomes a row only when it has an alert time, so a blank
            // record like the one UpdateDetailsCollection creates is left out.
            if (Model.SceDetail != null)
            {
                if (Model.SceDetail.AlertTime != null)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(Model.SceDetail, 50));
                }
            }

            // Sorts the rows by time and numbers them from 1 before anything is bound.
            UpdateAlertNumbers();
            
            SaveClicked = new ActionCommand(HandleSaveClicked);

            // Attached last; in any case Clear raises Reset, not Remove, so the renumbering in
            // UpdateAlertNumbers never enters the removal path.
            Model.ComponentAlertTimes.CollectionChanged += new NotifyCollectionChangedEventHandler(ComponentAlertTimesChanged);
        }

        private void ComponentAlertTimesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Remove actions are handled; Add and the Reset raised by Clear fall through with
            // no effect.
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                // Renumbers first so the detail records written back below carry the closed-up
                // numbers.
                UpdateDeletedAlertNumbers();

                // Each removed row prunes detail records of its own type; records of other types
                // are only refreshed.
                foreach (ComponentAlertInfo cInfo in e.OldItems)
                {
                    UpdateComponentDetails((int)cInfo.AlertTypeId, cInfo.AlertType);
                }
            }
        }

        /// <summary>
        /// Numbers the remaining rows 1..n in time order, in place, leaving the list's order as it
        /// is. With rows at 9:00, 9:30 and 11:00 and the 9:30 row removed, the others become 1 and
        /// 2. A removal keeps the list sorted, so numbering in place is enough here.
        /// </summary>
        private void UpdateDeletedAlertNumbers()
        {
            var cInfo = Model.ComponentAlertTimes;
            var cInfoList = new ObservableCollection<ComponentAlertInfo>(cInfo.OrderBy(x => x.AlertTime));
            short i = 1;

            foreach(var info in cInfoList)
            {
                info.AlertNumber = i++;
            }
        }
        
        /// <summary>
        /// Handler behind SaveClicked; the parameter is the alert type chosen in the view, and a
        /// direct cast is used, so any other type throws InvalidCastException while null stays
        /// null.
        /// </summary>
        public void HandleSaveClicked(object parameter)
        {
            var selectedAlert = (PritavikFfsComponentAlert)parameter;

            if (selectedAlert != null)
            {
                // Only the display name comes from the selected type here; AlertTypeId is not
                // assigned in this method.
                Model.ComponentAlertTime.AlertType = selectedAlert.ComponentAlertOther;
            }

            // Joins the date part of AlertDate with the time part of AlertTime by formatting both
            // and parsing them back, all in the invariant culture (the machine's own culture may
            // write another date separator or no AM/PM). Precision is whole minutes: a time of
            // 14:37:52 becomes "2:37 PM" and its seconds are lost.
            Model.ComponentAlertTime.AlertTime = DateTime.Parse(string.Format(CultureInfo.InvariantCulture, "{0:MM/dd/yyyy}", AlertDate) + " " + string.Format(CultureInfo.InvariantCulture, "{0:h:mm tt}", AlertTime), CultureInfo.InvariantCulture); 

            // Errors are cleared on each attempt, so the popup lists only this attempt's problems.
            Model.ClearErrors();

            // A missing or zero type id, or a missing time, is reported before any checks against
            // the existing list run.
            if (Model.ComponentAlertTime == null || Model.ComponentAlertTime.AlertTypeId == null || Model.ComponentAlertTime.AlertTypeId == 0 || Model.ComponentAlertTime.AlertTime == null)
            {
                if (Model.ComponentAlertTime.AlertTypeId == null)
                {
                    Model.Errors.Add(new ValidationError("*", "Please select an alert type. ", ValidationErrorType.Validation));
                }

                if (Model.ComponentAlertTime.AlertTypeId == 0 || Model.ComponentAlertTime.AlertTime == null)
                {
                    Model.Errors.Add(new ValidationError("*", "Please select an alert time. ", ValidationErrorType.Validation));
                }
            }
            else if (Model.ComponentAlertTimes.Count > 0)
            {
                // A duplicate has the same type id, name and minute, so two Other alerts with
                // different names at one time are both allowed.
                var exists = Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTypeId == Model.ComponentAlertTime.AlertTypeId && x.AlertType.CompareTo(selectedAlert.ComponentAlertOther) == 0 && x.AlertTime == Model.ComponentAlertTime.AlertTime);

                if (exists != null)
                {
                    Model.Errors.Add(new ValidationError("*", "An alert of the same type and time already exists. ", ValidationErrorType.Validation)); 
                }

                // Type id 50 is the Site Characterization alert: at most one per exercise, and it
                // may not come before the earliest existing alert.
                if (Model.ComponentAlertTimes.Where(x => x.AlertTypeId == 50 && selectedAlert.ComponentAlertId == 50).Count() > 0)
                {
                    Model.Errors.Add(new ValidationError("*", "Only one Site Characterization alert can be added in an exercise. An SC alert already exists. ", ValidationErrorType.Validation));
                }
                else if (Model.ComponentAlertTimes[0].AlertTime.Value > Model.ComponentAlertTime.AlertTime.Value && selectedAlert.ComponentAlertId == 50)
                {
                    // Index 0 is the earliest row because the list is kept sorted; an SC alert at
                    // exactly that time passes, since the test is strictly greater-than.
                    Model.Errors.Add(new ValidationError("*", "A Site Characterization alert cannot be the first alert in an exercise. Please choose a later time for the SC alert.", ValidationErrorType.Validation));
                }
            }
            else if (Model.ComponentAlertTimes.Count == 0 && selectedAlert.ComponentAlertId == 50)
            {
                // With no rows yet, an SC alert would be the first, so it is refused.
                Model.Errors.Add(new ValidationError("*", "A Site Characterization alert cannot be the first alert in an exercise. Please first add the alert for which the SCE will be done. ", ValidationErrorType.Validation));
            }

            // On success the row is appended, the list is re-sorted and renumbered, detail records
            // are written back, and the editor is reset for the next entry.
            if (!Model.HasErrors)
            {
                Model.ComponentAlertTimes.Add(Model.ComponentAlertTime);
                // UpdateAlertNumbers replaces every row with a copy, so the object just added is
                // no longer in the list; the next line still reads it, but only for its type id
                // and name.
                UpdateAlertNumbers();
                UpdateComponentDetails((int)Model.ComponentAlertTime.AlertTypeId, Model.ComponentAlertTime.AlertType);
                Model.ComponentAlertTime = new ComponentAlertInfo();
                AlertDate = DateTime.Now;
                AlertTime = DateTime.Today;
            }
            else
            {
                // On failure every collected message is shown in a popup, and the inputs are kept
                // so they can be corrected.
                var errorView = new ValidationErrors(Model);

                errorView.DisplayPopup();
            }
        }

        /// <summary>
        /// Rebuilds the list sorted by AlertTime from new ComponentAlertInfo copies numbered from
        /// 1. Rows at 10:00, 9:30 and 11:15 come back as 9:30 #1, 10:00 #2, 11:15 #3. OrderBy is
        /// stable, so rows with equal times keep their order. Only the five properties below are
        /// copied, so any other property of a row is dropped.
        /// </summary>
        private void UpdateAlertNumbers()
        {
            var cInfo = Model.ComponentAlertTimes;
            var cInfoList = new ObservableCollection<ComponentAlertInfo>(cInfo.OrderBy(x => x.AlertTime));
            var cInfoListCopy = new ObservableCollection<ComponentAlertInfo>();

            foreach(var info in cInfoList)
            {
                cInfoListCopy.Add(new ComponentAlertInfo()
                {
                    ComponentDetailId = info.ComponentDetailId,
                    FfsComponentAlertId = info.FfsComponentAlertId,
                    AlertTime = info.AlertTime,
                    AlertType = info.AlertType,
                    AlertTypeId = info.AlertTypeId
                });
            }

            // Clear raises Reset, which ComponentAlertTimesChanged ignores, so this rebuild prunes
            // no detail records.
            Model.ComponentAlertTimes.Clear();
            short i = 1;
            foreach (var info in cInfoListCopy)
            {
                info.AlertNumber = i++;
                Model.ComponentAlertTimes.Add(info);
            }
        }

        /// <summary>
        /// Reads a detail record by reflection, taking the first public property in GetProperties
        /// order whose name contains AlertNumber, which must hold a boxed short, and the first
        /// containing AlertTime, which must hold a boxed DateTime.
        /// </summary>
        private ComponentAlertInfo GetComponentAlertInfo<T>(T componentAlert, int alertTypeId) where T : class
        {
            var cInfo = new ComponentAlertInfo();
            var type = componentAlert.GetType();
            var propertyInfo = type.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertNumber"));

            if (propertyInfo != null)
            {
                cInfo.AlertNumber = (short)propertyInfo.GetValue(componentAlert, null);
            }

            propertyInfo = type.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertTime"));

            if (propertyInfo != null)
            {
                cInfo.AlertTime = (DateTime)propertyInfo.GetValue(componentAlert, null);
            }

            cInfo.AlertTypeId = alertTypeId;

            // A property named exactly FfsComponentAlert supplies the name; otherwise it comes
            // from the model's alert type whose ComponentAlertId equals the type id passed in.
            propertyInfo = type.GetProperties().FirstOrDefault(x => x.Name.CompareTo("FfsComponentAlert") == 0);

            if (propertyInfo != null)
            {
                cInfo.AlertType = ((PritavikFfsComponentAlert)propertyInfo.GetValue(componentAlert, null)).ComponentAlertOther;
            }
            else
            {
                cInfo.AlertType = Model.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == alertTypeId).ComponentAlertOther;
            }

            return cInfo;
        }

        /// <summary>
        /// The reverse of GetComponentAlertInfo: writes the row's AlertNumber and AlertTime into
        /// the same name-matched properties of the detail object.
        /// </summary>
        private void LoadComponentAlert<T>(ComponentAlertInfo cInfo, ref T componentAlert) where T : class
        {
            var componentType = componentAlert.GetType();
            System.Reflection.PropertyInfo propertyInfo = componentType.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertNumber"));
           
            if (propertyInfo != null)
            {
                propertyInfo.SetValue(componentAlert, cInfo.AlertNumber, null);
            }

            propertyInfo = componentType.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertTime"));

            if (propertyInfo != null)
            {
                propertyInfo.SetValue(componentAlert, cInfo.AlertTime, null);
            }
        }

        /// <summary>
        /// Writes the alert list back into the detail records. UpdateDetailsCollection first drops
        /// records of kind alertTypeId that lost their row. Then every row, of any type, updates or
        /// creates its record. Records are matched to rows by AlertTime alone, plus the name for
        /// Other, so two same-type rows at one time would share one record.
        /// </summary>
        public void UpdateComponentDetails(int alertTypeId, string alertName)
        {
            UpdateDetailsCollection(alertTypeId);

            foreach (var cInfo in Model.ComponentAlertTimes)
            {
                if (cInfo.AlertTypeId == 20)
                {
                    // A row with no record at its time gets a new one; an existing record takes
                    // the row's current number.
                    var ccs = Model.CcsDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);

                    if (ccs == null)
                    {
                        ccs = new PritavikFfsCcsDetail();
                        LoadComponentAlert(cInfo, ref ccs);
                        Model.CcsDetails.Add(ccs);
                    }
                    else
                    {
                        LoadComponentAlert(cInfo, ref ccs);
                    }

                    // The collection is replaced by a new one in AlertNumber order once for each
                    // Ccs row, not sorted in place.
                    Model.CcsDetails = new ObservableCollection<PritavikFfsCcsDetail>(Model.CcsDetails.OrderBy(a => a.AlertNumber));
                }

                if (cInfo.AlertTypeId == 30)
                {
                    var phs = Model.PhsDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);

                    if (phs == null)
                    {
                        phs = new PritavikFfsPhsDetail();
                        LoadComponentAlert(cInfo, ref phs);
                        Model.PhsDetails.Add(phs);
                    }
                    else
                    {
                        LoadComponentAlert(cInfo, ref phs);
                    }

                    Model.PhsDetails = new ObservableCollection<PritavikFfsPhsDetail>(Model.PhsDetails.OrderBy(a => a.AlertNumber));
                }

                if (cInfo.AlertTypeId == 10)
                {
                    var wqm = Model.WqmDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);

                    if (wqm == null)
                    {
                        wqm = new PritavikFfsWqmDetail();
                        LoadComponentAlert(cInfo, ref wqm);
                        Model.WqmDetails.Add(wqm);
                    }
                    else
                    {
                        LoadComponentAlert(cInfo, ref wqm);
                    }

                    Model.WqmDetails = new ObservableCollection<PritavikFfsWqmDetail>(Model.WqmDetails.OrderBy(a => a.AlertNumber));
                }

                if (cInfo.AlertTypeId == 40)
                {
                    var esm = Model.EsmDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);

                    if (esm == null)
                    {
                        esm = new PritavikFfsEsmDetail();
                        LoadComponentAlert(cInfo, ref esm);
                        Model.EsmDetails.Add(esm);
                    }
                    else
                    {
                        LoadComponentAlert(cInfo, ref esm);
                    }

                    Model.EsmDetails = new ObservableCollection<PritavikFfsEsmDetail>(Model.EsmDetails.OrderBy(a => a.AlertNumber));
                }

                if (cInfo.AlertTypeId == 60)
                {
                    // Other records must match the row's time and name, because several Other
                    // types can share a time.
                    var other = Model.OtherDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime && x.FfsComponentAlert.ComponentAlertOther.CompareTo(cInfo.AlertType) == 0);

                    if (other == null)
                    {
                        other = new PritavikFfsOtherDetail();
                        LoadComponentAlert(cInfo, ref other);
                        // A new Other record is tied to the model's alert type with the same name.
                        other.FfsComponentAlert = Model.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertOther.CompareTo(cInfo.AlertType) == 0);
                        Model.OtherDetails.Add(other);
                    }
                    else
                    {
                        LoadComponentAlert(cInfo, ref other);
                    }

                    Model.OtherDetails = new ObservableCollection<PritavikFfsOtherDetail>(Model.OtherDetails.OrderBy(a => a.AlertNumber));
                }

                if (cInfo.AlertTypeId == 50)
                {
                    // UpdateDetailsCollection has already made Model.SceDetail non-null, so the SC
                    // row's number and time are written onto the model's record.
                    var sce = Model.SceDetail;

                    if (sce == null)
                    {
                        sce = new PritavikFfsSceDetail();
                        LoadComponentAlert(cInfo, ref sce);
                    }
                    else
                    {
                        LoadComponentAlert(cInfo, ref sce);
                    }
                }
            }
        }

        /// <summary>
        /// Ensures every detail collection and the Sce detail exist. Only for the kind named by
        /// alertTypeId, it then removes records whose AlertTime, and for Other also the name, no
        /// longer matches a row of that type. Looping over ToList snapshots lets Remove change the
        /// live collection during the loop.
        /// </summary>
        public void UpdateDetailsCollection(int alertTypeId)
        {
            if (Model.CcsDetails == null)
            {
                Model.CcsDetails = new ObservableCollection<PritavikFfsCcsDetail>();
            }
            else
            {
                if (alertTypeId == 20)
                {
                    foreach (var ccs in Model.CcsDetails.ToList())
                    {
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == ccs.AlertTime && x.AlertTypeId == 20) == null)
                        {
                            Model.CcsDetails.Remove(ccs);
                        }
                    }
                }
            }

            if (Model.PhsDetails == null)
            {
                Model.PhsDetails = new ObservableCollection<PritavikFfsPhsDetail>();
            }
            else
            {
                if (alertTypeId == 30)
                {
                    foreach (var phs in Model.PhsDetails.ToList())
                    {
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == phs.AlertTime && x.AlertTypeId == 30) == null)
                        {
                            Model.PhsDetails.Remove(phs);
                        }
                    }
                }
            }

            if (Model.WqmDetails == null)
            {
                Model.WqmDetails = new ObservableCollection<PritavikFfsWqmDetail>();
            }
            else
            {
                if (alertTypeId == 10)
                {
                    foreach (var wqm in Model.WqmDetails.ToList())
                    {
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == wqm.AlertTime && x.AlertTypeId == 10) == null)
                        {
                            Model.WqmDetails.Remove(wqm);
                        }
                    }
                }
            }

            if (Model.EsmDetails == null)
            {
                Model.EsmDetails = new ObservableCollection<PritavikFfsEsmDetail>();
            }
            else
            {
                if (alertTypeId == 40)
                {
                    foreach (var esm in Model.EsmDetails.ToList())
                    {
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == esm.AlertTime && x.AlertTypeId == 40) == null)
                        {
                            Model.EsmDetails.Remove(esm);
                        }
                    }
                }
            }

            if (Model.OtherDetails == null)
            {
                Model.OtherDetails = new ObservableCollection<PritavikFfsOtherDetail>();
            }
            else
            {
                if (alertTypeId == 60)
                {
                    foreach (var other in Model.OtherDetails.ToList())
                    {
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == other.AlertTime && x.AlertType == other.FfsComponentAlert.ComponentAlertOther && x.AlertTypeId == 60) == null)
                        {
                            Model.OtherDetails.Remove(other);
                            // Other records are also held in their alert type's own
                            // PritavikFfsOtherDetails list, so they are removed there as well.
                            Model.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == 60 && x.ComponentAlertOther == other.FfsComponentAlert.ComponentAlertOther).PritavikFfsOtherDetails.Remove(other);
                        }
                    }
                }
            }

            if (Model.SceDetail == null)
            {
                Model.SceDetail = new PritavikFfsSceDetail();
            }
            else
            {
                if (alertTypeId == 50)
                {
                    if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == Model.SceDetail.AlertTime && x.AlertTypeId == 50) == null)
                    {
                        // With no SC row left at its time, the Sce detail is replaced by a blank
                        // record rather than set to null.
                        Model.SceDetail = new PritavikFfsSceDetail();
                    }
                }
            }
        }

        /// <summary>
        /// Set in the constructor to call HandleSaveClicked; the view passes the selected alert
        /// type as the command parameter.
        /// </summary>
        public System.Windows.Input.ICommand SaveClicked { get; set; }
        
        public override void Dispose()
        {
            base.Dispose();
        }
    }
}

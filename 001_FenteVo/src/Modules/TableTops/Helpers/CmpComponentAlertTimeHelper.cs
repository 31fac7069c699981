/*
 * Builds a flat list of component alerts from the model's per-type detail records (CCS, PHS, WQM,
 * ESM, Other and the single SCE record), lets the user add alerts through a save command, and
 * keeps the detail records in step with that list. The constructor converts each record to a
 * ComponentAlertInfo by reflection, numbers the list by time, and only then subscribes to
 * CollectionChanged. Saving validates the form entry, appends it, renumbers the list and calls
 * UpdateComponentDetails. When an item is removed from the list, the handler renumbers and prunes
 * detail records. UpdateComponentDetails always prunes first through UpdateDetailsCollection, then
 * creates or refreshes one detail record per alert.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Views;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using System.Reflection;

namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// View helper that binds an ICmpComponentAlertTimes view to a CmpTtxModel; all state lives on
    /// the shared model, not in this class.
    /// </summary>
    public class CmpComponentAlertTimeHelper : BaseViewHelper < ICmpComponentAlertTimes, CmpTtxModel >
    {
        #region Fields

        /// <summary>
        /// Service passed in at construction and held for the helper's lifetime.
        /// </summary>
        private ICmpTtxService service;

        #endregion

        #region Constructors

        public CmpComponentAlertTimeHelper(
            ICmpComponentAlertTimes view,
            CmpTtxModel model,
            ICmpTtxService service)
            : base(view, model)
        {
            this.service               = service;
            // Fresh form entry that the save command validates and appends.
            Model.ComponentAlertTime   = new ComponentAlertInfo();
            // Replaces any earlier list, so the list is rebuilt only from the detail records read
            // below.
            Model.ComponentAlertTimes  = new ObservableCollection <ComponentAlertInfo>();

            // Null or empty detail collections are skipped; each record in the others adds one
            // entry tagged with that collection's component type id.
            if (Model.CcsDetails != null && Model.CcsDetails.Count > 0)
            {
                foreach (var ccsDetail in Model.CcsDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(ccsDetail, (int)ComponentTypes.Ccs));
                }
            }
            if (Model.PhsDetails != null && Model.PhsDetails.Count > 0)
            {
                foreach (var phsDetail in Model.PhsDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(phsDetail, (int)ComponentTypes.Phs));
                }
            }
            if (Model.WqmDetails != null && Model.WqmDetails.Count > 0)
            {
                foreach (var wqmDetail in Model.WqmDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(wqmDetail, (int)ComponentTypes.Wq));
                }
            }
            if (Model.EsmDetails != null && Model.EsmDetails.Count > 0)
            {
                foreach (var esmDetail in Model.EsmDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(esmDetail, (int)ComponentTypes.Esc));
                }
            }
            if (Model.OtherDetails != null && Model.OtherDetails.Count > 0)
            {
                foreach (var otherDetail in Model.OtherDetails)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(otherDetail, (int)ComponentTypes.Other));
                }
            }
            // SCE is a single record rather than a collection and joins the list only when its
            // AlertTime has a value; GetComponentAlertInfo unboxes the time to a non-nullable
            // DateTime.
            if (Model.SceDetail != null)
            {
                if (Model.SceDetail.AlertTime.HasValue)
                {
                    Model.ComponentAlertTimes.Add(GetComponentAlertInfo(Model.SceDetail, (int)ComponentTypes.Sce));
                }
            }

            // Adjust alert numbers.
            this.UpdateAlertNumbers();

            // Init commands.
            this.SaveClicked           = new ActionCommand(this.HandleSaveClicked);

            // Subscribed after the initial fill and numbering, so the Clear and Add calls made
            // during construction never reach the handler.
            Model.ComponentAlertTimes.CollectionChanged += ComponentAlertTimesChanged;

        }


        /// <summary>
        /// Reacts only when the action's name is "Remove"; the Reset and Add events raised by
        /// UpdateAlertNumbers are ignored, so renumbering here cannot recurse. Remaining alerts are
        /// renumbered first, then each removed alert's type is passed on so that detail records of
        /// that type with no alert left are pruned.
        /// </summary>
        private void ComponentAlertTimesChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.Action.ToString().CompareTo("Remove") == 0)
            {
                UpdateDeletedAlertNumbers();
                // For a Remove action, OldItems holds the alerts that were taken out of the list.
                foreach (ComponentAlertInfo cInfo in e.OldItems)
                {
                    this.UpdateComponentDetails(cInfo.AlertTypeId.Value, cInfo.AlertType);
                }
            }
        }

        /// <summary>
        /// Updates the alert numbers after an alert is deleted.
        /// </summary>
        private void UpdateDeletedAlertNumbers()
        {
            // Renumbers the surviving items in place rather than rebuilding the list, so no
            // further CollectionChanged events are raised.
            ObservableCollection<ComponentAlertInfo> alertTimes = Model.ComponentAlertTimes;
            // The new collection is only a sorted view over the same item instances, so the
            // numbers land on the items in the model's list. OrderBy is stable, so alerts with
            // equal times keep their list order.
            var orderedComponentAlerts = new ObservableCollection<ComponentAlertInfo>(alertTimes.OrderBy(x => x.AlertTime));
            short i = 1;
            foreach (ComponentAlertInfo orderedComponentAlert in orderedComponentAlerts)
            {
                // Example: alerts at 09:00, 10:00 and 11:00 numbered 1, 2 and 3; after 10:00 is
                // removed, 09:00 keeps 1 and 11:00 becomes 2.
                orderedComponentAlert.AlertNumber = i++;

            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the save clicked.
        /// </summary>
        public ICommand SaveClicked { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Handles the save clicked.
        /// </summary>
        public void HandleSaveClicked(object parameter)
        {

            // The command parameter is expected to be the selected alert type; a null parameter
            // gives null, and any other type throws InvalidCastException.
            var editAlert = (PritavikTtxCmComponentAlert)parameter;
            if (editAlert != null)
            {
                // The type name is taken from the selected entry so that Other alerts can be told
                // apart by name.
                Model.ComponentAlertTime.AlertType = editAlert.ComponentAlertOther;
            }
            // Clear errors.
            this.Model.ClearErrors();

            // Validate.
            if (this.Model.ComponentAlertTime == null ||
                this.Model.ComponentAlertTime.AlertTypeId == null ||
                this.Model.ComponentAlertTime.AlertTypeId == 0 ||
                this.Model.ComponentAlertTime.AlertTime == null)
            {
                // A null type id adds the type message. A type id of 0, or a missing time, adds
                // the time message, so one pass can report both.
                if (this.Model.ComponentAlertTime.AlertTypeId == null)
                {
                    this.Model.Errors.Add(new ModelError("*", "Please select an alert type. ", ModelErrorType.Validation));
                }
                if (this.Model.ComponentAlertTime.AlertTypeId == 0 || this.Model.ComponentAlertTime.AlertTime == null)
                {
                    this.Model.Errors.Add(new ModelError("*", "Please select an alert time. ", ModelErrorType.Validation));
                }

                
            }
            else
            {
                // In this branch editAlert must be non-null, because the checks below read it
                // directly.
                if (Model.ComponentAlertTimes.Count > 0)
                {
                    // A duplicate must match the existing entry on type id, type name and time;
                    // the same type at a different time is allowed.
                    var duplicateAlert = Model.ComponentAlertTimes.FirstOrDefault(x => 
                        x.AlertTypeId == Model.ComponentAlertTime.AlertTypeId && 
                        x.AlertType.CompareTo(editAlert.ComponentAlertOther) == 0 &&
                        x.AlertTime == Model.ComponentAlertTime.AlertTime);

                    if (duplicateAlert != null)
                    {
                        this.Model.Errors.Add(new ModelError("*", "An alert of the same type and time already exists. ", ModelErrorType.Validation));
                    }

                    // The lambda's second condition does not depend on x, so this fails only when
                    // the new alert is SCE and some existing alert has type id 50.
                    if (Model.ComponentAlertTimes.Where(x => x.AlertTypeId == 50 && editAlert.ComponentAlertId == (int)ComponentTypes.Sce).Count() > 0)
                    {
                        this.Model.Errors.Add(new ModelError("*", "Only one Site Characterization alert can be added in an exercise. An SC alert already exists. ", ModelErrorType.Validation));
                    }
                    else
                    {
                        // The list is kept in time order by UpdateAlertNumbers, so index 0 is the
                        // earliest alert. Example: earliest 09:00; SCE at 08:30 is rejected, while
                        // 09:00 or 09:30 passes because the comparison is strict.
                        if (Model.ComponentAlertTimes[0].AlertTime > Model.ComponentAlertTime.AlertTime
                            && editAlert.ComponentAlertId == (int)ComponentTypes.Sce)
                        {
                            this.Model.Errors.Add(
                                new ModelError(
                                    "*",
                                    "A Site Characterization alert cannot be the first alert in an exercise. Please choose a later time for the SC alert.",
                                    ModelErrorType.Validation));
                        }

                    }
                }
                else if (Model.ComponentAlertTimes.Count == 0
                            && editAlert.ComponentAlertId == (int)ComponentTypes.Sce)
                {
                    // With an empty list, any SCE alert would be first, so it is refused outright.
                    this.Model.Errors.Add(
                        new ModelError(
                            "*",
                            "A Site Characterization alert cannot be the first alert in an exercise. Please first add the alert for which the SCE will be done. ",
                            ModelErrorType.Validation));
                }
            }

            // If the model has no errors handle the event that caused the save.
            if (this.Model.HasErrors == false)
            { 

                // Add component alert
                this.Model.ComponentAlertTimes.Add(this.Model.ComponentAlertTime);

                // Adjust alert numbers.
                this.UpdateAlertNumbers();

                // Add detail record to appropriate collection.
                this.UpdateComponentDetails(this.Model.ComponentAlertTime.AlertTypeId.Value, this.Model.ComponentAlertTime.AlertType);

                // Clear out form
                Model.ComponentAlertTime = new ComponentAlertInfo();
                // Before this point the entry was appended, the list was rebuilt as numbered
                // copies, and the detail records were synced. The form's own entry is not in the
                // rebuilt list, so replacing it here leaves the list untouched. The new time
                // defaults to today's date at midnight.
                Model.ComponentAlertTime.AlertTime = DateTime.Today;

            }
            // Otherwise...
            else
            {
                // Construct the validation errors view, passing the messages in model errors.
                var validationErrorsView = new ValidationErrors(this.Model);

                // Display the view.
                validationErrorsView.DisplayPopup();
            }
        }

        /// <summary>
        /// Updates the alert numbers.
        /// </summary>
        private void UpdateAlertNumbers()
        {
            // Rebuilds the whole list in time order with 1-based numbers, keeping the same
            // collection instance so that view bindings stay attached.
            ObservableCollection<ComponentAlertInfo> alertTimes = Model.ComponentAlertTimes;
            var orderedComponentAlerts = new ObservableCollection<ComponentAlertInfo>(alertTimes.OrderBy(x => x.AlertTime));
            var orderedComponentAlertsNoNum = new ObservableCollection<ComponentAlertInfo>();
            foreach (ComponentAlertInfo orderedComponentAlert in orderedComponentAlerts)
            {
                // Copies carry only these five fields; AlertNumber is left unset here and assigned
                // below.
                orderedComponentAlertsNoNum.Add(new ComponentAlertInfo() 
                        {
                            ComponentDetailId = orderedComponentAlert.ComponentDetailId,
                            TtxCmComponentAlertId = orderedComponentAlert.TtxCmComponentAlertId,
                            AlertTime = orderedComponentAlert.AlertTime,
                            AlertType = orderedComponentAlert.AlertType,
                            AlertTypeId = orderedComponentAlert.AlertTypeId
                        });
            }

            // Safe to clear, because the copies already hold the data. Clear raises Reset, which
            // the change handler ignores.
            Model.ComponentAlertTimes.Clear();
            {
                // Example: times 11:00, 09:00 and 10:00 come back as 09:00 numbered 1, 10:00
                // numbered 2 and 11:00 numbered 3.
                short i = 1;
                foreach (var orderedComponentAlert in orderedComponentAlertsNoNum)
                {
                    orderedComponentAlert.AlertNumber = i++;
                    Model.ComponentAlertTimes.Add(orderedComponentAlert);
                }
            
            }
        }

        /// <summary>
        /// Converts an existing detail record to the local model ComponentAlertInfo
        /// </summary>
        /// <typeparam name="T">component detail type</typeparam>
        private ComponentAlertInfo GetComponentAlertInfo<T>(T componentAlert, int alertTypeId) where T : class
        {
            ComponentAlertInfo cInfo = new ComponentAlertInfo();
            // Detail types share no common base here, so fields are found by property name on the
            // runtime type.
            Type componentAlertType  = componentAlert.GetType();

            // Get alert number. 
            PropertyInfo alertNumberInfo =
                componentAlertType.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertNumber"));
            if (alertNumberInfo != null)
            {
                // Takes the first property whose name contains "AlertNumber", in GetProperties
                // order; the unboxing cast requires a short value that is not null.
                cInfo.AlertNumber = (short) alertNumberInfo.GetValue(componentAlert, null);
            }

            // Get alert time.
            PropertyInfo alertTimeInfo =
                componentAlertType.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertTime"));
            if (alertTimeInfo != null)
            {
                // Same substring rule for the time; a null value cannot be unboxed to DateTime.
                cInfo.AlertTime = (DateTime) alertTimeInfo.GetValue(componentAlert, null);
            }

            // The type id comes from the caller's component type, not from the record.
            cInfo.AlertTypeId = alertTypeId;

            // Get alert type.
            PropertyInfo alertTypeInfo =
                componentAlertType.GetProperties().FirstOrDefault(x => x.Name.CompareTo("TtxCmComponentAlert") == 0);
            if (alertTypeInfo != null)
            {
                // Records with a property named exactly "TtxCmComponentAlert" supply their own
                // type name; the other record types take it from the model's alert type list by
                // component id, which must contain a matching entry.
                cInfo.AlertType = ((PritavikTtxCmComponentAlert) alertTypeInfo.GetValue(componentAlert, null)).ComponentAlertOther;
            }
            else
            {
                cInfo.AlertType =
                Model.PritavikTtxCmComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == alertTypeId).ComponentAlertOther;
            }
            return cInfo;
        }

        /// <summary>
        /// Converts a ComponenAlertInfo object to a PRITAVIK DB model
        /// </summary>
        private void LoadComponentAlert<T>(ComponentAlertInfo cInfo, ref T componentAlert) where T : class
        {
            // Writes back only the number and the time, using the same substring matching as
            // GetComponentAlertInfo; the record's type link and identity are not touched.
            Type componentAlertType  = componentAlert.GetType();

            // Set alert number. 
            PropertyInfo alertNumberInfo =
                    componentAlertType.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertNumber"));
            if (alertNumberInfo != null)
            {
                alertNumberInfo.SetValue(componentAlert, cInfo.AlertNumber, null);
            }

            // Set alert time.
            PropertyInfo alertTimeInfo =
                    componentAlertType.GetProperties().FirstOrDefault(x => x.Name.Contains("AlertTime"));
            if (alertTimeInfo != null)
            {
                alertTimeInfo.SetValue(componentAlert, cInfo.AlertTime, null);
            }
        }

        /// <summary>
        /// Adjusts detail collections after an alert is added or deleted.
        /// </summary>
        public void UpdateComponentDetails(int alertTypeId, string alertName)
        {
            // Pruning runs first, and it also creates any null detail collection, so the lookups
            // below never hit a null collection.
            this.UpdateDetailsCollection(alertTypeId);

            // Walks every alert in the list, not only those of alertTypeId, so all records get
            // refreshed numbers and times on each call.
            foreach (var cInfo in Model.ComponentAlertTimes)
            {
                if (cInfo.AlertTypeId == (int)ComponentTypes.Ccs)
                {
                    // Records are matched to alerts by time alone, so two alerts of one type at
                    // the same time would share a single record. Example: alerts at 09:00 and
                    // 10:00 but only a 10:00 record: a new 09:00 record is added, and the 10:00
                    // record is renumbered to 2.
                    var currentCcsDetail = Model.CcsDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);
                    if (currentCcsDetail == null)
                    {
                        currentCcsDetail = new PritavikTtxCmCcsDetail();
                        LoadComponentAlert(cInfo, ref currentCcsDetail);
                        Model.CcsDetails.Add(currentCcsDetail);
                    }
                    else if (currentCcsDetail != null)
                    {
                        LoadComponentAlert(cInfo, ref currentCcsDetail);
                    }

                    // The property receives a new collection sorted by AlertNumber after each
                    // alert, so it reflects the numbers just written.
                    Model.CcsDetails =
                    new ObservableCollection<PritavikTtxCmCcsDetail>(Model.CcsDetails.OrderBy(x => x.AlertNumber));
                }
                else if (cInfo.AlertTypeId == (int)ComponentTypes.Phs)
                {
                    var currentPhsDetail = Model.PhsDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);
                    if (currentPhsDetail == null)
                    {
                        currentPhsDetail = new PritavikTtxCmPhsDetail();
                        LoadComponentAlert(cInfo, ref currentPhsDetail);
                        Model.PhsDetails.Add(currentPhsDetail);
                    }
                    else if (currentPhsDetail != null)
                    {
                        LoadComponentAlert(cInfo, ref currentPhsDetail);
                    }
                    Model.PhsDetails =
                    new ObservableCollection<PritavikTtxCmPhsDetail>(Model.PhsDetails.OrderBy(x => x.AlertNumber));
                }
                else if (cInfo.AlertTypeId == (int)ComponentTypes.Wq)
                {
                    var currentWqmDetail = Model.WqmDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);
                    if (currentWqmDetail == null)
                    {
                        currentWqmDetail = new PritavikTtxCmWqmDetail();
                        LoadComponentAlert(cInfo, ref currentWqmDetail);
                        Model.WqmDetails.Add(currentWqmDetail);
                    }
                    else if (currentWqmDetail != null)
                    {
                        LoadComponentAlert(cInfo, ref currentWqmDetail);
                    }
                    Model.WqmDetails = new ObservableCollection<PritavikTtxCmWqmDetail>(Model.WqmDetails.OrderBy(x => x.AlertNumber));
                }
                else if (cInfo.AlertTypeId == (int)ComponentTypes.Esc)
                {
                    var currentEsmDetail = Model.EsmDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime);
                    if (currentEsmDetail == null)
                    {
                        currentEsmDetail = new PritavikTtxCmEsmDetail();
                        LoadComponentAlert(cInfo, ref currentEsmDetail);
                        Model.EsmDetails.Add(currentEsmDetail);
                    }
                    else if (currentEsmDetail != null)
                    {
                        LoadComponentAlert(cInfo, ref currentEsmDetail);
                    }
                    Model.EsmDetails = new ObservableCollection<PritavikTtxCmEsmDetail>(Model.EsmDetails.OrderBy(x => x.AlertNumber));
                }
                else if (cInfo.AlertTypeId == (int)ComponentTypes.Other)
                {
                    // Other alerts are matched by time and type name, since several named Other
                    // types can share a time.
                    var currentOtherDetail = Model.OtherDetails.FirstOrDefault(x => x.AlertTime == cInfo.AlertTime && 
                                                                                x.TtxCmComponentAlert.ComponentAlertOther.CompareTo(cInfo.AlertType) == 0);
                    if (currentOtherDetail == null)
                    {
                        currentOtherDetail = new PritavikTtxCmOtherDetail();
                        LoadComponentAlert(cInfo, ref currentOtherDetail);
                        // New Other records are linked to the alert type entry whose name equals
                        // the alert's name.
                        currentOtherDetail.TtxCmComponentAlert = Model.PritavikTtxCmComponentAlerts.FirstOrDefault(x => x.ComponentAlertOther.CompareTo(cInfo.AlertType) == 0);

                        Model.OtherDetails.Add(currentOtherDetail);
                    }
                    else if (currentOtherDetail != null)
                    {
                        LoadComponentAlert(cInfo, ref currentOtherDetail);
                    }
                    Model.OtherDetails = new ObservableCollection<PritavikTtxCmOtherDetail>(Model.OtherDetails.OrderBy(x => x.AlertNumber));
                }
                else if (cInfo.AlertTypeId == (int)ComponentTypes.Sce)
                {
                    // UpdateDetailsCollection has already replaced a null SceDetail with a new
                    // record, so here the model's own record is updated in place.
                    var currentSceDetail = Model.SceDetail;
                    if (currentSceDetail == null)
                    {
                        currentSceDetail = new PritavikTtxCmSceDetail();
                        LoadComponentAlert(cInfo, ref currentSceDetail);
                    }
                    else if (currentSceDetail != null)
                    {
                        LoadComponentAlert(cInfo, ref currentSceDetail);
                    }
                }
            }

        }

        /// <summary>
        /// Removes records from detail collections for deleted alerts.
        /// </summary>
        public void UpdateDetailsCollection(int alertTypeId)
        {
            // CCS
            if (Model.CcsDetails == null)
            {
                // A null collection is only initialised; pruning starts on later calls.
                Model.CcsDetails = new ObservableCollection<PritavikTtxCmCcsDetail>();
            }
            else if (alertTypeId == (int)ComponentTypes.Ccs)
            { 
                // Iterates a ToList snapshot so that records can be removed from the live
                // collection inside the loop.
                foreach (var i in Model.CcsDetails.ToList())
                {
                    // A CCS record stays only while a CCS alert exists at its time.
                    if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == i.AlertTime && x.AlertTypeId == (int)ComponentTypes.Ccs) == null)
                    {
                        Model.CcsDetails.Remove(i);
               
                    }
                }
            }

            // Phs
            if (Model.PhsDetails == null)
            {
                // Same initialise-or-prune rule as CCS, applied to PHS records.
                Model.PhsDetails = new ObservableCollection<PritavikTtxCmPhsDetail>();
            }
            else if (alertTypeId == (int)ComponentTypes.Phs)
            {
                foreach (var i in Model.PhsDetails.ToList())
                {
                    if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == i.AlertTime && x.AlertTypeId == (int)ComponentTypes.Phs) == null)
                    {
                        Model.PhsDetails.Remove(i);
                    }
                }
            }

            // Wqm
            if (Model.WqmDetails == null)
            {
                // Same initialise-or-prune rule, applied to WQM records.
                Model.WqmDetails = new ObservableCollection<PritavikTtxCmWqmDetail>();
            }
            else if (alertTypeId == (int)ComponentTypes.Wq)
            {
                foreach (var i in Model.WqmDetails.ToList())
                {
                    if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == i.AlertTime && x.AlertTypeId == (int)ComponentTypes.Wq) ==null)
                    {
                        Model.WqmDetails.Remove(i);
                    }
                }
            }

            // Esm
            if (Model.EsmDetails == null)
            {
                // Same initialise-or-prune rule, applied to ESM records, using the Esc type id.
                Model.EsmDetails = new ObservableCollection<PritavikTtxCmEsmDetail>();
            }
            else if (alertTypeId == (int)ComponentTypes.Esc)
            {
                foreach (var i in Model.EsmDetails.ToList())
                {
                    if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == i.AlertTime && x.AlertTypeId == (int)ComponentTypes.Esc) == null)
                    {
                        Model.EsmDetails.Remove(i);
                    }
                }
            }

            // Other
            if (Model.OtherDetails == null)
            {
                // Same initialise-or-prune rule for Other records, which must also match the
                // alert's type name.
                Model.OtherDetails = new ObservableCollection<PritavikTtxCmOtherDetail>();
            }
            else if (alertTypeId == (int)ComponentTypes.Other)
            {
                foreach (var i in Model.OtherDetails.ToList())
                {
                    if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTime == i.AlertTime && 
                       x.AlertType == i.TtxCmComponentAlert.ComponentAlertOther && x.AlertTypeId == (int)ComponentTypes.Other) == null)
                    {
                        Model.OtherDetails.Remove(i);
                        // The removed record is also taken out of the matching alert type's own
                        // detail list, which needs an Other entry with that name to exist.
                        Model.PritavikTtxCmComponentAlerts.FirstOrDefault(
                            x => x.ComponentAlertId == (int)ComponentTypes.Other && 
                                x.ComponentAlertOther == i.TtxCmComponentAlert.ComponentAlertOther).PritavikTtxCmOtherDetails.Remove(i);
                    }
                }
            }
            
            // Sce
            if (Model.SceDetail == null)
            {
                // SCE has one record, so "pruning" means replacing it with an empty record.
                Model.SceDetail = new PritavikTtxCmSceDetail();
            }
            else if (alertTypeId == (int) ComponentTypes.Sce)
            {
                if (Model.ComponentAlertTimes.FirstOrDefault(x =>  x.AlertTime == Model.SceDetail.AlertTime &&
                        x.AlertTypeId == (int)ComponentTypes.Sce) == null)
                {
                    // Example: the SCE alert at 14:00 is deleted, no SCE alert remains at 14:00,
                    // and the record is swapped for a blank one.
                    Model.SceDetail = new PritavikTtxCmSceDetail();
                }
            }
        }
        #endregion

        #region Event handling methods

        /// <summary>
        /// Cleanly discards resources once the view is no longer bound to use.
        /// </summary>
        public override void Dispose()
        {
            // Clean up inherited objects.
            base.Dispose();
        }
        #endregion

    }
}

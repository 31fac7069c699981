/*
 * Keeps a form's component alert checkboxes in step with the exercise model's alert records. Fixed
 * alert types from Model.PritavikComponentAlerts become CheckList rows. Records with
 * ComponentAlertId 60 become OtherList rows, each carrying its own free text. Every row's
 * PropertyChanged goes to m_PropertyChanged, which handles Id 60 rows itself and passes all other
 * rows to the overridden NotifyPropertyChanged. That override re-syncs the whole CheckList against
 * PritavikFfsComponentAlerts, PritavikFfsComponentAlertsSelect and ComponentAlertTimes. Removing
 * an alert can also delete its detail rows through the service's unit of work and submit the
 * change at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using FenteVo.Source.UI;
using FenteVo.Source.Models;
using FluentValidation;
using FenteVo.Modules.FunctionalFullScale.Models;
using System.ComponentModel;
using System.Windows;
using Mindscape.LightSpeed;

using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Views;

namespace FenteVo.Modules.Drills.Helpers
{
    /// <summary>
    /// Binds the alert selection view to an FfsModel; the lists it exposes are built once, in the
    /// constructor, from the model's current records.
    /// </summary>
    public class ComponentAlertHelper: BaseViewHelper<IComponentAlertSelection, FfsModel>
    {
        /// <summary>
        /// Used only when alerts are removed: detail rows and Other records are queued on its
        /// UnitOfWork and SubmitChanges is called straight away.
        /// </summary>
        private IFfsService service;
 
        #region Properties

        private ObservableCollection<LookUpModel> otherList = new ObservableCollection<LookUpModel>();
        private ObservableCollection<LookUpModel> checkList = new ObservableCollection<LookUpModel>();
        /// <summary>
        /// Links each Other row to the record it created or was loaded from. Every Other record has
        /// ComponentAlertId 60, so the Id alone cannot tell two of them apart; this map is how a
        /// row finds its own record.
        /// </summary>
        private readonly Dictionary<LookUpModel, PritavikFfsComponentAlert> otherAlerts = new Dictionary<LookUpModel, PritavikFfsComponentAlert>();

        public System.Windows.Input.ICommand AddOtherComponent { get; set; }

        /// <summary>
        /// The setter ignores null and an identical reference. A new list raises
        /// NotifyPropertyChanged, which runs the full CheckList sync pass.
        /// </summary>
        public ObservableCollection<LookUpModel> CheckList
        {
            get
            {
                return checkList;
            }

            set
            {
                if (value != null)
                {
                    if (checkList != value)
                    {
                        checkList = value;

                        NotifyPropertyChanged("CheckList");
                    }
                }
            }
        }

        /// <summary>
        /// As with CheckList, assigning a new list raises NotifyPropertyChanged, so it too triggers
        /// the CheckList sync pass.
        /// </summary>
        public ObservableCollection<LookUpModel> OtherList
        {
            get
            {
                return otherList;
            }

            set
            {
                if (value != null)
                {
                    if (otherList != value)
                    {
                        otherList = value;

                        NotifyPropertyChanged("OtherList");
                    }
                }
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The service is assigned before the lists are set, because setting them raises
        /// NotifyPropertyChanged and starts the sync pass. At that point each CheckList item's
        /// IsChecked mirrors the model, so no alert record is added or removed. Alert times
        /// belonging to unchecked Ids are still removed.
        /// </summary>
        public ComponentAlertHelper(IComponentAlertSelection view, FfsModel model, IFfsService service)
            : base(view, model)
        {
            this.service = service;

            CheckList = GetList();
            OtherList = GetOtherList();
            AddOtherComponent = new ActionCommand(HandleAddOtherComponent);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds one row per alert type except Id 60. A row starts ticked when the model already
        /// holds a record with that ComponentAlertId; for example, if a record with Id 10 exists,
        /// row 10 starts ticked.
        /// </summary>
        private ObservableCollection<LookUpModel> GetList()
        {
            var list = new ObservableCollection<LookUpModel>();

            foreach (var item in Model.PritavikComponentAlerts.Where(x => x.Id != 60))
            {
                var lookup = new LookUpModel()
                {
                    Id    = item.Id,
                    Code  = item.Code,
                    Name  = item.Name,
                    IsChecked = Model.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == item.Id) == null ? false : true
                };

                // Subscribing here is what turns later ticks and unticks into record changes.
                lookup.PropertyChanged += m_PropertyChanged;

                list.Add(lookup);
            }

            return list;
        }

        /// <summary>
        /// Returns one ticked row per saved Id 60 record, using that record's stored text. When no
        /// such record exists, it returns a single blank unticked row, so the list always has at
        /// least one entry.
        /// </summary>
        private ObservableCollection<LookUpModel> GetOtherList()
        {
            var list = new ObservableCollection<LookUpModel>();

            if (Model.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == 60)
                == null) list.Add(NewOther());
            else
            {
                foreach (var item in Model.PritavikFfsComponentAlerts.Where(x => x.ComponentAlertId == 60).ToList())
                {
                        var lookup = new LookUpModel()
                        {
                            Id = 60,
                            Name = item.ComponentAlertOther,
                            IsChecked = true
                        };
                        lookup.PropertyChanged += m_PropertyChanged;
                        // Pre-filling the map means that editing a loaded row updates its existing
                        // record rather than creating a second one.
                        otherAlerts[lookup] = item;

                        list.Add(lookup);
                }
            }
           return list;
        }
 
        /// <summary>
        /// A new row starts unticked with an empty name, so no record exists until the user ticks
        /// it.
        /// </summary>
        private LookUpModel NewOther()
        {
            /*Adding the model. */
            var lookup = new LookUpModel()
            {
                Id = 60,
                Name = "",
                IsChecked = false
            };
            lookup.PropertyChanged += m_PropertyChanged;
            return lookup;
        }

        /// <summary>
        /// A row is added only when every existing Other row is ticked. If any row is still
        /// unticked, such as the blank starter row, the user gets a message and the list is left as
        /// it is.
        /// </summary>
        public void HandleAddOtherComponent(object parameter)
        {
            if (OtherList.FirstOrDefault(o => o.IsChecked == false) == null)
            {
                OtherList.Add(NewOther());
            }
            else
            {
                MessageBox.Show("You must select 'Other' from the Alert list before you can add additional ‘Other’ components ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);

                return;
            }
            
        }

        /// <summary>
        /// Id 60 rows are handled in place; any other row's change is forwarded as a property
        /// notification so the CheckList sync runs.
        /// </summary>
        void m_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (((LookUpModel)sender).Id == 60)
            {
                var lookup = (LookUpModel)sender;

                // While a row is ticked, every property change goes through this branch, including
                // each edit to Name. An unticked row reacts only to an IsChecked change, so typing
                // in it stores nothing.
                if (lookup.IsChecked)
                {
                    // Ticking a row stores a record with the row's current text. When the name
                    // changes later, it is copied into the record stored for that row.
                    PritavikFfsComponentAlert alt;

                    if (otherAlerts.TryGetValue(lookup, out alt))
                    {
                        // A reopened exercise's select list holds copies, so its copy is renamed too.
                        var sel = Model.PritavikFfsComponentAlertsSelect.FirstOrDefault(x => x.ComponentAlertId == 60 && x.ComponentAlertOther == alt.ComponentAlertOther);
                        if (sel != null) sel.ComponentAlertOther = lookup.Name;
                        alt.ComponentAlertOther = lookup.Name;
                    }
                    else
                    {
                        // The same new record goes into both model collections and into the row
                        // map, so later renames and the untick path can find it.
                        PritavikFfsComponentAlert pritavikFfsComponentAlert =
                         new PritavikFfsComponentAlert()
                         {
                             ComponentAlertId = 60,
                             FfsId = Model.Ffs.Id,
                             ComponentAlertOther = lookup.Name

                         };
                        Model.PritavikFfsComponentAlerts.Add(pritavikFfsComponentAlert);
                        Model.PritavikFfsComponentAlertsSelect.Add(pritavikFfsComponentAlert);
                        otherAlerts[lookup] = pritavikFfsComponentAlert;
                    }
                }
                else if (e.PropertyName == "IsChecked")
                {
                    PritavikFfsComponentAlert alt;
                    // The value is null when the row never created a record; the removal further
                    // down is skipped in that case.
                    otherAlerts.TryGetValue(lookup, out alt);
                    otherAlerts.Remove(lookup);

                    if (Model.ComponentAlertTimes != null)
                    {
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTypeId == 60) != null)
                        {
                            // Alert times for Other rows are matched by the row's current text as
                            // well as by Id, so only the times under this row's name are removed.
                            foreach (var test in Model.ComponentAlertTimes.Where(x => x.AlertTypeId == 60 && x.AlertType == lookup.Name).ToList())
                            {
                                Model.ComponentAlertTimes.Remove(test);
                            }
                        }
                    }

                    // Other records all share Id 60, so the row's own record comes from the row
                    // map.
                    if (alt != null)
                    {
                        // Detail rows that point at this record are unlinked before it is removed,
                        // so none of them keeps a reference to a deleted record.
                        foreach (var oth in Model.OtherDetails.Where(n => n.FfsComponentAlert == alt).ToList())
                        {
                            oth.FfsComponentAlert = null;
                        }

                        Model.PritavikFfsComponentAlerts.Remove(alt);
                        service.UnitOfWork.Remove(alt);
                        // Unlike the CheckList path, removing an Other record is written to the
                        // store straight away.
                        service.SubmitChanges();
                    }


                    // The select-list copy is found by its text alone.
                    var test2 = Model.PritavikFfsComponentAlertsSelect.FirstOrDefault(x => x.ComponentAlertOther == lookup.Name);

                    if (test2 != null)
                    {
                        Model.PritavikFfsComponentAlertsSelect.Remove(test2);
                    }


                    // The last remaining row is kept so OtherList is never empty. When there is
                    // only one row, unticking clears the data and the name but leaves the row on
                    // screen, so ticking it again records a new alert before its name is typed.
                    if (OtherList.Count > 1)
                    {
                        OtherList.Remove(lookup);
                    }
                    else if (lookup.Name != string.Empty)
                    {
                        // Clearing the name raises PropertyChanged again for this row. The row is
                        // now unticked and the property is Name rather than IsChecked, so that
                        // second call changes nothing.
                        lookup.Name = string.Empty;
                    }
                }
            }
            else
            {
                // The property name is passed through; any name except "Other" starts a full sync
                // of every CheckList item.
                NotifyPropertyChanged(e.PropertyName);
            }
        }

        /// <summary>
        /// Each call after the base notification walks all of CheckList. A ticked item gains a
        /// record if its Id has none. An unticked item loses its alert times, its record and its
        /// select entry. Calling it many times is harmless, because a ticked Id that already has a
        /// record is left alone.
        /// </summary>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            // Send general notification.
            base.NotifyPropertyChanged(propertyName);

            if (propertyName != "Other")
            {
                foreach (var item in CheckList)
                {
                    if (item.IsChecked)
                    {
                        // This check stops a second record for the same Id from being added on
                        // later passes.
                        if (Model.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == item.Id) == null)
                        {
                            PritavikFfsComponentAlert pritavikFfsComponentAlert =
                             new PritavikFfsComponentAlert()
                             {
                                 ComponentAlertId = item.Id,
                                 FfsId = Model.Ffs.Id,
                                 ComponentAlertOther = item.Code
                             };

                            Model.PritavikFfsComponentAlerts.Add(pritavikFfsComponentAlert);

                            // Id 50 is recorded in PritavikFfsComponentAlerts but never added to
                            // PritavikFfsComponentAlertsSelect.
                            if (pritavikFfsComponentAlert.ComponentAlertId != 50)
                            {
                                Model.PritavikFfsComponentAlertsSelect.Add(pritavikFfsComponentAlert);
                            }
                        }
                    }
                    else
                    {
                        // Every alert time with this Id is removed, including ones from earlier
                        // sessions.
                        if (Model.ComponentAlertTimes != null)
                        {
                            if (Model.ComponentAlertTimes.FirstOrDefault(x =>
                                x.AlertTypeId == item.Id) != null)
                            {
                                foreach (var test in Model.ComponentAlertTimes.Where(x =>
                                    x.AlertTypeId == item.Id).ToList())
                                {
                                    Model.ComponentAlertTimes.Remove(test);
                                }
                            }
                        }

                        // Only the first matching record is removed on this pass.
                        var pritavikFfsComponentAlert = Model.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == item.Id);

                        if (pritavikFfsComponentAlert != null)
                        {
                            // The dependent detail data is cleared before the record itself leaves
                            // the model collection; ClearRelatedRecords also submits changes.
                            ClearRelatedRecords(pritavikFfsComponentAlert);
                            Model.PritavikFfsComponentAlerts.Remove(pritavikFfsComponentAlert);
                      
                        }

                        var selectComponentAlert = Model.PritavikFfsComponentAlertsSelect.FirstOrDefault(x => x.ComponentAlertId == item.Id);

                        if (selectComponentAlert != null)
                        {
                            Model.PritavikFfsComponentAlertsSelect.Remove(selectComponentAlert);
                        }

                        
                    }
                }
            }
        }


        // clear data from combination/grids where the alert disappears
        private void ClearRelatedRecords(PritavikFfsComponentAlert alt)
        {
            switch (alt.ComponentAlertId)
            {
                case 10:
                    // ToList takes a snapshot first, so removing rows from the unit of work does
                    // not change the sequence being looped over.
                    foreach (var q in Model.Ffs.PritavikFfsWqmDetails.Where(n => n.FfsId == Model.Ffs.Id).ToList())
                    {
                        // Child rows are unlinked rather than deleted; only the detail row is
                        // removed.
                        foreach (var f in q.PritavikFfsWaterQualityParameters.ToList())
                        {
                            f.FfsWqmDetail = null;
                        }

                        service.UnitOfWork.Remove(q);
                    }

                    if (Model.WqmDetails != null)
                    {
                        Model.WqmDetails.Clear();
                    }

                    break;

                case 20:
                    foreach (var q in Model.Ffs.PritavikFfsCcsDetails.Where(n => n.FfsId == Model.Ffs.Id).ToList())
                    {
                        foreach (var f in q.PritavikFfsCcsDetailComplains.ToList())
                        {
                            f.FfsCcsDetail = null;
                        }

                        service.UnitOfWork.Remove(q);
                    }

                    if (Model.CcsDetails != null)
                    {
                        Model.CcsDetails.Clear();
                    }

                    break;

                case 30:
                    foreach (var q in Model.Ffs.PritavikFfsPhsDetails.Where(n => n.FfsId == Model.Ffs.Id).ToList())
                    {
                        foreach (var f in q.PritavikFfsPhsDetailComplains.ToList())
                        {
                            f.FfsPhsDetail = null;
                        }

                        service.UnitOfWork.Remove(q);
                    }

                    if (Model.PhsDetails != null)
                    {
                        Model.PhsDetails.Clear();
                    }

                    break;

                case 50:
                    foreach (var q in Model.Ffs.PritavikFfsSceDetails.Where(n => n.FfsId == Model.Ffs.Id).ToList())
                    {
                        // The evidence link is cleared before each row is queued for removal.
                        q.FfsScEvidence = null;
                        service.UnitOfWork.Remove(q);
                    }

                    Model.SceDetail = new PritavikFfsSceDetail(); // clear the screen

                    /*Get the SiteCharacterization set this back to false. It will then be displayed correctly
                     * the second time the site characterization mode window is opened
                     */
                    var siteCharacterization = Model.SiteCharacterizations.FirstOrDefault(x => x.IsChecked);
                    if (siteCharacterization != null)
                    {
                        // Only the first ticked site characterization is reset.
                        siteCharacterization.IsChecked = false;
                    }
                    break;

                case 40:
                    // These rows have no child links to clear, so they are removed directly.
                    foreach (var q in Model.Ffs.PritavikFfsEsmDetails.Where(n => n.FfsId == Model.Ffs.Id).ToList())
                    {
                        service.UnitOfWork.Remove(q);
                    }

                    if (Model.EsmDetails != null)
                    {
                        Model.EsmDetails.Clear();
                    }

                    break;
            }
            // This runs for every Id, including ones no case handles.
            service.SubmitChanges();
        }


        /// <summary>
        /// Empty handler; Dispose unsubscribes it from Model.Ffs.PropertyChanged.
        /// </summary>
        void FfsPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// Unsubscribes from Model.Ffs before base disposal.
        /// </summary>
        public override void Dispose()
        {
            Model.Ffs.PropertyChanged -= FfsPropertyChangedHandler;

            base.Dispose();
        }

        #endregion
    }
}

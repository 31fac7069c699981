/*
 * Backs a selection view of component alerts for a tabletop exercise, keeping the model's alert
 * records in step with two lists of tick rows. CheckList holds one row per standard alert, and
 * OtherList holds free-text 'Other' rows. Every row's PropertyChanged goes to m_PropertyChanged.
 * Ticking or unticking an Other row adds or deletes that one record at once. A change on a
 * standard row instead reruns a full sync in NotifyPropertyChanged over every CheckList row.
 * Unticking a standard alert also deletes its detail records through ClearRelatedRecords and the
 * service, then saves.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using FenteVo.Source.UI;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Modules.TableTops.Services;
using Mindscape.LightSpeed;
using System.Collections.ObjectModel;
using System.Windows;
using FenteVo.Source.Models;
using System.Windows.Input;
using FenteVo.Modules.Shared.Helpers;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class CmpComponentAlertHelper : BaseViewHelper<ICmpComponentAlertSelection, CmpTtxModel>
    {
        #region Variables
        /// <summary>
        /// Used only to queue deletions on its unit of work and to save them.
        /// </summary>
        private ICmpTtxService service;
        #endregion

        #region Properities

        private ObservableCollection<LookUpModel> otherList = new ObservableCollection<LookUpModel>();
        private ObservableCollection<LookUpModel> checkList = new ObservableCollection<LookUpModel>();
        /// <summary>
        /// Ties each ticked Other row to the record it created or was loaded from. A row with no
        /// entry here is unticked and has nothing to delete.
        /// </summary>
        private Dictionary<LookUpModel, PritavikTtxCmComponentAlert> otherRecords = new Dictionary<LookUpModel, PritavikTtxCmComponentAlert>();

        public ICommand AddOtherComponent { get; set; }

        /// <summary>
        /// The setter ignores null and the same instance. A real change raises the notification,
        /// which also runs the model sync in the override below.
        /// </summary>
        public ObservableCollection<LookUpModel> CheckList
        {
            get { return checkList; }
            set
            {
                if (null != value && checkList != value)
                {
                    checkList = value;
                    NotifyPropertyChanged("CheckList");
                }
            }
        }

        /// <summary>
        /// Same guard as CheckList. Its notification also triggers the full standard-alert sync.
        /// </summary>
        public ObservableCollection<LookUpModel> OtherList
        {
            get { return otherList; }
            set
            {
                if (null != value && otherList != value)
                {
                    otherList = value;
                    NotifyPropertyChanged("OtherList");
                }
            }
        }
        #endregion

        #region Construtor

        public CmpComponentAlertHelper(ICmpComponentAlertSelection view, CmpTtxModel model, ICmpTtxService service)
            : base(view, model)
        {
            this.service = service;
            // Each assignment goes through its setter, so the sync in NotifyPropertyChanged
            // already runs here. For unticked standard alerts, that drops any matching
            // ComponentAlertTimes entries.
            CheckList = GetList();
            OtherList = GetOtherList();
            // The command is bound last, after both lists exist, since its handler reads
            // OtherList.
            AddOtherComponent = new ActionCommand(HandleAddOtherComponent);
        }

        #endregion

        #region check list

        private ObservableCollection<LookUpModel> GetList()
        {            
            var look = new ObservableCollection<LookUpModel>();
            // The Other alert is left out here because it can have many free-text entries, which
            // OtherList handles.
            foreach (var item in Model.PritavikComponentAlerts.Where(x => x.Id != (int)ComponentAlert.Other))
            {
                var lookup = new LookUpModel
                {
                    Id = item.Id,
                    Code = item.Code,
                    Name = item.Name,
                    IsChecked = (Model.PritavikTtxCmComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == item.Id) != null)
                };
                // IsChecked is set in the initializer before the handler is attached, so building
                // the list fires no sync.
                lookup.PropertyChanged += new PropertyChangedEventHandler(m_PropertyChanged);
                look.Add(lookup);
            }            
            return look;
        }

        private ObservableCollection<LookUpModel> GetOtherList()
        {
            var look = new ObservableCollection<LookUpModel>();

            // With no saved Other records, the list starts with one blank unticked row, so the
            // view always has a row to type into.
            if (Model.PritavikTtxCmComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == (int)ComponentAlert.Other) == null)
            {
                look.Add(NewOther());
            }
            else
                foreach (var item in Model.PritavikTtxCmComponentAlerts.Where(x => x.ComponentAlertId == (int)ComponentAlert.Other).ToList())
                {
                    var lookup = new LookUpModel()
                    {
                        Id = (int)ComponentAlert.Other,
                        Name = item.ComponentAlertOther,
                        IsChecked = true
                    };
                    // Loaded rows are tied to their existing records, so a later untick deletes
                    // them and a later tick does not create a duplicate.
                    otherRecords[lookup] = item;
                    lookup.PropertyChanged += new PropertyChangedEventHandler(m_PropertyChanged);
                    look.Add(lookup);
                }

            return look;
        }

        /// <summary>
        /// Blank, unticked rows create no record until they are ticked.
        /// </summary>
        private LookUpModel NewOther()
        {
            var lookup = new LookUpModel() { Id =  (int)ComponentAlert.Other,
                Name = "",
                IsChecked = false };
            lookup.PropertyChanged += new PropertyChangedEventHandler(m_PropertyChanged);
            return lookup;
        }

        public void HandleAddOtherComponent(object parameter)
        {
            // A new blank row is added only when every row is ticked, so at most one unticked row
            // is open at a time. An empty list also gets a row.
            if (OtherList.FirstOrDefault(o => o.IsChecked == false) == null)
                OtherList.Add(NewOther());
            else
                MessageBox.Show("You must select 'Other' from the Alert list before you can add additional ‘Other’ components ", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Other rows are synced one at a time. A change on any other row only forwards the
        /// property name, which makes the override recheck every standard row.
        /// </summary>
        void m_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (((LookUpModel)sender).Id == (int)ComponentAlert.Other)
            {
                var lookup = (LookUpModel) sender;
                if(lookup.IsChecked)
                {
                    // A ticked row is tied to its own record. The tick creates it, and a later
                    // change on that row copies the row's name onto it.
                    PritavikTtxCmComponentAlert other;
                    if (otherRecords.TryGetValue(lookup, out other))
                    {
                        other.ComponentAlertOther = lookup.Name;
                    }
                    else
                    {
                        // Assumes the exercise has at least one entry in PritavikTtxCms, because the
                        // record is tied to the first one.
                        var c = new PritavikTtxCmComponentAlert 
                                      { ComponentAlertId = (int)ComponentAlert.Other,
                                          TtxCmId = Model.Ttx.PritavikTtxCms[0].Id,
                                          ComponentAlertOther = lookup.Name
                                      };
                        // The new record goes into both model collections. Tying it to the row
                        // stops the next change event on this row from creating another.
                        Model.PritavikTtxCmComponentAlerts.Add(c);
                        Model.PritavikTtxCmComponentAlertsSelect.Add(c);
                        otherRecords[lookup] = c;
                    }
                }
                else if (otherRecords.Remove(lookup))
                {
                    if (Model.ComponentAlertTimes != null)
                    {
                        // Times for Other alerts are matched by the row's name. ToList snapshots
                        // them so that removing from the same collection does not break the loop.
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTypeId == (int)ComponentAlert.Other) != null)
                            foreach (var item in Model.ComponentAlertTimes.Where(x => x.AlertTypeId == (int)ComponentAlert.Other && x.AlertType == lookup.Name).ToList())
                                Model.ComponentAlertTimes.Remove(item);
                    }

                    // The record is found again by its name text, not through otherRecords. Its
                    // detail links are cleared before it is deleted and saved at once.
                    var alt = Model.PritavikTtxCmComponentAlerts.FirstOrDefault(x => x.ComponentAlertOther == lookup.Name);
                    if (alt != null)
                    {
                        foreach (var item in Model.OtherDetails.Where(n => n.TtxCmComponentAlert == alt).ToList())
                            item.TtxCmComponentAlert = null;

                        Model.PritavikTtxCmComponentAlerts.Remove(alt);
                        service.UnitOfWork.Remove(alt);
                        service.SubmitChanges();
                    }

                    var other = Model.PritavikTtxCmComponentAlertsSelect.FirstOrDefault(x => x.ComponentAlertOther == lookup.Name);
                    if(other != null)
                        Model.PritavikTtxCmComponentAlertsSelect.Remove(other);

                    // The last remaining row is kept, unticked, so the list never empties.
                    if (OtherList.Count > 1)
                        OtherList.Remove(lookup);
                }
            }
            else
                NotifyPropertyChanged(e.PropertyName);
        }       

        /// <summary>
        /// Runs a full sync on every notification except 'Other'. Each ticked standard row gets a
        /// record if it has none. Each unticked one loses its record, its times and its select
        /// entry.
        /// </summary>
        protected override void NotifyPropertyChanged(string propertyName)
        {
            base.NotifyPropertyChanged(propertyName);
            if (propertyName == "Other")
                return;
            foreach (var item in CheckList)
            {
                if (item.IsChecked)
                {
                    if (Model.PritavikTtxCmComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == item.Id) == null)
                    {
                        // New standard records store the alert's Code in ComponentAlertOther and,
                        // like Other records, hang off the first PritavikTtxCms entry.
                        var alt = new PritavikTtxCmComponentAlert()
                                      { ComponentAlertId = item.Id, 
                                          TtxCmId = Model.Ttx.PritavikTtxCms[0].Id,
                                          ComponentAlertOther = item.Code
                                      };
                        Model.PritavikTtxCmComponentAlerts.Add(alt);
                        // Site characterization records are kept out of the select list.
                        if (alt.ComponentAlertId != (int)ComponentAlert.SiteCharacterization)
                            Model.PritavikTtxCmComponentAlertsSelect.Add(alt);
                    }

                    
                }
                else
                {
                    if (Model.ComponentAlertTimes != null)
                    {
                        if (Model.ComponentAlertTimes.FirstOrDefault(x => x.AlertTypeId == item.Id) != null)
                            foreach (var alert in Model.ComponentAlertTimes.Where(x => x.AlertTypeId == item.Id).ToList())
                                Model.ComponentAlertTimes.Remove(alert);
                    }

                    var alt = Model.PritavikTtxCmComponentAlerts.FirstOrDefault(x => x.ComponentAlertId == item.Id);
                    if (alt != null)
                    {
                        // Detail records are cleared before the alert record leaves the
                        // collection. The alert itself is only removed from the model here.
                        ClearRelatedRecords(alt);
                        Model.PritavikTtxCmComponentAlerts.Remove(alt);
                    }

                    var other = Model.PritavikTtxCmComponentAlertsSelect.FirstOrDefault(x => x.ComponentAlertId == item.Id);
                    if (other != null)
                        Model.PritavikTtxCmComponentAlertsSelect.Remove(other);
                }
            }
        }

        /// <summary>
        /// Deletes the detail records that belong to a standard alert, all taken from the first
        /// PritavikTtxCms entry, and clears the matching in-memory lists. Child links are set to
        /// null before each parent is queued for removal. Ids without a case delete nothing, but
        /// SubmitChanges still runs.
        /// </summary>
        private void ClearRelatedRecords(PritavikTtxCmComponentAlert alt)
        {
            switch (alt.ComponentAlertId)
            {
                case (int)ComponentAlert.WQMTeam:
                    // ToList snapshots the children so the loop survives changes to the source
                    // collections while links are cleared and removals are queued.
                    foreach (var child in Model.Ttx.PritavikTtxCms[0].PritavikTtxCmWqmDetails.Where(n => n.TtxCmId == Model.Ttx.PritavikTtxCms[0].Id).ToList())
                    {
                        foreach (var item in child.PritavikTtxCmWqmWaterQualityParameters.ToList())
                            item.TtxCmWqmDetail = null;
                        service.UnitOfWork.Remove(child);
                    }
                    if(Model.WqmDetails != null)  
                        Model.WqmDetails.Clear();
                    break;
                case (int)ComponentAlert.ConSumerComplaintSystem:
                    foreach (var child in Model.Ttx.PritavikTtxCms[0].PritavikTtxCmCcsDetails.Where(n => n.TtxCmId == Model.Ttx.PritavikTtxCms[0].Id).ToList())
                    {
                        foreach (var item in child.PritavikTtxCmCcsDetailComplains.ToList())
                            item.TtxCmCcsDetail = null;
                        service.UnitOfWork.Remove(child);
                    }
                    if (Model.CcsDetails != null)
                        Model.CcsDetails.Clear();
                    break;
                case (int)ComponentAlert.PlantHealthSurveillance:
                    foreach (var child in Model.Ttx.PritavikTtxCms[0].PritavikTtxCmPhsDetails.Where(n => n.TtxCmId == Model.Ttx.PritavikTtxCms[0].Id).ToList())
                    {
                        foreach (var item in child.PritavikTtxCmPhsDetailComplains.ToList())
                            item.TtxCmPhsDetail = null;
                        service.UnitOfWork.Remove(child);
                    }
                    if (Model.PhsDetails !=null) Model.PhsDetails.Clear();
                    break;
                case (int)ComponentAlert.SiteCharacterization:
                    foreach (var child in Model.Ttx.PritavikTtxCms[0].PritavikTtxCmSceDetails.Where(n => n.TtxCmId == Model.Ttx.PritavikTtxCms[0].Id).ToList())
                    {
                        // Evidence is unlinked before the detail is queued for removal, matching
                        // the other cases.
                        child.TtxEvidence = null;
                        service.UnitOfWork.Remove(child);
                    }

                     // Site characterization starts over with a fresh detail and unticks the first
                     // ticked evidence choice.
                     Model.SceDetail = new PritavikTtxCmSceDetail();
                    var evidence = Model.SiteCharacterizations.FirstOrDefault(x => x.IsChecked);
                    if (evidence != null)
                        evidence.IsChecked = false;
                    break;
                case (int)ComponentAlert.EnvironmentalSoundMonitoring:
                    foreach (var child in Model.Ttx.PritavikTtxCms[0].PritavikTtxCmEsmDetails.Where(n => n.TtxCmId == Model.Ttx.PritavikTtxCms[0].Id).ToList())
                        service.UnitOfWork.Remove(child);
                    if (Model.EsmDetails !=null) Model.EsmDetails.Clear();
                    break;
            }

            // Saves whatever removals were queued above in one call.
            service.SubmitChanges();
        }

        #endregion

        private void FfsPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
        }
        /// <summary>
        /// A new delegate for the same method and target matches the one subscribed, so this
        /// unhooks it before the base cleanup.
        /// </summary>
        public override void Dispose()
        {
            Model.Ttx.PropertyChanged -= new PropertyChangedEventHandler(FfsPropertyChangedHandler);
            base.Dispose();
        }
    }
}

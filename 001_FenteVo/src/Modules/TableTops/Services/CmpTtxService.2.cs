/*
 * Builds the editable model for a CmpTtx exercise and writes it back to the data store.
 * CreateModel and LoadModel fill a CmpTtxModel with lookup lists and with detached copies of the
 * child rows under the exercise's first PritavikTtxCm. The Copy helpers create new entity objects
 * that hold only selected fields, so edits in the model leave the loaded entities alone.
 * InsertModel and UpdateModel each work inside one unit-of-work transaction. Every child list gets
 * its TtxCmId from PritavikTtxCms[0].Id before it is inserted, and UpdateModel first deletes the
 * stored child rows and then inserts the model's copies.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;

namespace FenteVo.Modules.TableTops.Services
{
    /// <summary>
    /// Copies stored exercise rows into a detached, editable CmpTtxModel and writes them back. All
    /// reads and writes go through the first PritavikTtxCm, so PritavikTtxCms[0] must exist before any step
    /// below runs.
    /// </summary>
    public class CmpTtxService : TtxService, ICmpTtxService
    {
        /// <summary>
        /// Only passes the unit of work to the TtxService base. This class declares no fields of
        /// its own.
        /// </summary>
        public CmpTtxService(IUnitOfWork unitOfWork) : base(unitOfWork)
        {
        }


        /// <summary>
        /// Returns a blank model for a new exercise. Every list the later steps and InsertModel
        /// iterate is set to an empty collection, and every single detail is set to a new object,
        /// so none of them is null.
        /// </summary>
        public CmpTtxModel CreateModel()
        {
            var model = new CmpTtxModel();

            // The base overload is expected to set model.Ttx for the CmpTtx type. The Add below
            // dereferences model.Ttx.PritavikTtxCms straight afterwards.
            CreateModel(model, ExerciseType.CmpTtx);

            // Every later step indexes PritavikTtxCms[0], so a new exercise gets exactly one empty
            // PritavikTtxCm.
            model.Ttx.PritavikTtxCms.Add(new PritavikTtxCm());

            // LoadLookups sets only lookup properties and reads nothing from model.Ttx, so it can
            // run here or later.
            LoadLookups(model);

            // PRITAVIK COMPONENT ALERTS
            model.PritavikTtxCmComponentAlerts = new ObservableCollection<PritavikTtxCmComponentAlert>();
            // The two alert lists serve different roles. PritavikTtxCmComponentAlerts is what
            // InsertModel writes, and the Select list backs the checkbox choice. Both start empty
            // for a new exercise.
            model.PritavikTtxCmComponentAlertsSelect = new ObservableCollection<PritavikTtxCmComponentAlert>();

            // STEP2 - WATER QUALITY SENSOR PARAMETERS
            model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();
            model.SelectedContaminants = new ObservableCollection<PritavikContaminant>();
            model.WqmDetails = new ObservableCollection<PritavikTtxCmWqmDetail>();
            // NewWaterQualityParameter is a single blank entry object, kept apart from the
            // SelectedWaterQualityParameters list.
            model.NewWaterQualityParameter = new PritavikTtxCmWqmWaterQualityParameter();
            model.SelectedWaterQualityParameters = new ObservableCollection<PritavikTtxCmWqmWaterQualityParameter>();

            // STEP3 - CITIZENS SENSOR ALERT MESSAGE
            model.CcsDetails = new ObservableCollection<PritavikTtxCmCcsDetail>();

            // STEP3 - OTHER
            model.OtherDetails = new ObservableCollection<PritavikTtxCmOtherDetail>();

            // STEP4 - SITE CHARACTERIZATION ENFORCMENT
            model.SceDetail = new PritavikTtxCmSceDetail();
            // SceDetail must not stay null, because InsertModel sets its TtxCmId and inserts it
            // without checking.
            model.EsmDetails = new ObservableCollection<PritavikTtxCmEsmDetail>();
            model.EsmDetail = new PritavikTtxCmEsmDetail();

            // STEP4 - PUBLIC HEALTH SURVELLIANCE
            model.PhsDetails = new ObservableCollection<PritavikTtxCmPhsDetail>();

            // STEP4 - Source Characterization
            model.TtxCmSc = new PritavikTtxCmScDetail();

            // No IsChecked flags are set here, unlike in LoadModel, so
            // SelectedEventDetectionSystems starts empty.
            model.EventDetectionSystems = GetTtxEventDetectionSystems();
            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();

            return model;
        }


        /// <summary>
        /// Rebuilds the model for the stored exercise id. Child lists are copies, so UpdateModel
        /// can delete the stored rows and insert these objects as new ones.
        /// </summary>
        public CmpTtxModel LoadModel(int id)
        {
            var model = new CmpTtxModel();

            // Lookups do not depend on the loaded exercise, so they are filled before Find runs.
            LoadLookups(model);

            // LOAD EXISITING TTX 
            var ttx = Find<PritavikTtx, int>(id);

            model.Ttx = ttx;

            // model.Ttx is assigned before the base LoadModel runs, and the base call receives the
            // same ttx object.
            LoadModel(model, ttx, ExerciseType.CmpTtx);

            // Add PRITAVIK TTX CMP TTX
            if (model.Ttx.PritavikTtxCms == null || model.Ttx.PritavikTtxCms.Count == 0)
            {
                // An exercise stored without a PritavikTtxCm gets an empty one so the [0] lookups below
                // work. model.Ttx is the same object as ttx, so ttx.PritavikTtxCms[0] below is this new
                // row and its child lists start empty.
                model.Ttx.PritavikTtxCms.Add(new PritavikTtxCm());
            }



            // STEP1
            // PRITAVIK COMPONENT ALERTS
            model.PritavikTtxCmComponentAlerts =
                CopyPritavikTtxComponentsAlert(ttx.PritavikTtxCms[0].PritavikTtxCmComponentAlerts, model.Ttx.PritavikTtxCms[0].Id, true);
            // Both copies come from the same stored alerts. With addSc true, every alert of this
            // PritavikTtxCm is kept. With addSc false, alerts that have ScDetails are marked
            // IsChecked, and those with ComponentAlertId 50 are left out.
            model.PritavikTtxCmComponentAlertsSelect =
                CopyPritavikTtxComponentsAlert(ttx.PritavikTtxCms[0].PritavikTtxCmComponentAlerts, model.Ttx.PritavikTtxCms[0].Id, false);

            // Only one TtxCmSc is kept. If several checked alerts have ScDetails, the last one in
            // the Select list overwrites the earlier ones.
            foreach (var i in model.PritavikTtxCmComponentAlertsSelect)
            {
                // other checkboxes
                if (i.IsChecked)
                {
                    // The stored alert is matched by ComponentAlertOther, not by id. When several
                    // stored alerts share that text, FirstOrDefault takes the first.
                    var pritavikTtxCmComponentAlert = ttx.PritavikTtxCms[0].PritavikTtxCmComponentAlerts.FirstOrDefault(
                        x => x.ComponentAlertOther == i.ComponentAlertOther);

                    // Only the first stored ScDetail of the matched alert is read. Any further
                    // ScDetails are not carried into the model.
                    if (pritavikTtxCmComponentAlert != null)
                        if (pritavikTtxCmComponentAlert.PritavikTtxCmScDetails != null &&
                            pritavikTtxCmComponentAlert.PritavikTtxCmScDetails.Count > 0)
                        {
                            // A new detail object receives five fields. The stored row's Id is not
                            // copied.
                            model.TtxCmSc = new PritavikTtxCmScDetail()
                            {
                                Location = pritavikTtxCmComponentAlert.PritavikTtxCmScDetails[0].Location,
                                SamplingPointId = pritavikTtxCmComponentAlert.PritavikTtxCmScDetails[0].SamplingPointId,
                                Station = pritavikTtxCmComponentAlert.PritavikTtxCmScDetails[0].Station,
                                FacilityType = pritavikTtxCmComponentAlert.PritavikTtxCmScDetails[0].FacilityType,
                                SiteCharacterizationOther =
                                    pritavikTtxCmComponentAlert.PritavikTtxCmScDetails[0].SiteCharacterizationOther
                            };
                            // Links to the copy in PritavikTtxCmComponentAlerts, the list that gets
                            // inserted, not to the Select copy. First throws if no copy has the
                            // same ComponentAlertOther.
                            model.TtxCmSc.TtxCmComponentAlert =
                                model.PritavikTtxCmComponentAlerts.First(
                                    x => x.ComponentAlertOther == pritavikTtxCmComponentAlert.ComponentAlertOther);
                        }
                }
            }

            // If no checked alert carried ScDetails, TtxCmSc falls back to a blank detail, so it
            // is never null after LoadModel.
            if (model.TtxCmSc == null)
            {
                model.TtxCmSc = new PritavikTtxCmScDetail();
            }


            // STEP2
            // WATER QUALITY SENSOR NETWORK
            model.WqmDetails = CopyWqmDetails(ttx.PritavikTtxCms[0].PritavikTtxCmWqmDetails);
            // A blank entry object, not loaded from storage.
            model.NewWaterQualityParameter = new PritavikTtxCmWqmWaterQualityParameter();
            // Parameters are paired by position: the stored details are sorted by AlertNumber
            // the same way as WqmDetails, and those of the nth sorted detail go to WqmDetails[n].
            model.SelectedWaterQualityParameters = CopyWaterQualityParameters(ttx.PritavikTtxCms[0].PritavikTtxCmWqmDetails,
                model.WqmDetails);
            // ComponentAlertTime starts as a new ComponentAlertInfo and is not read from the
            // stored exercise.
            model.ComponentAlertTime = new ComponentAlertInfo();


            // STEP3
            // CITIZENS SENSOR NETWORK
            model.CcsDetails = CopyCcsDetails(ttx.PritavikTtxCms[0].PritavikTtxCmCcsDetails);


            // STEP3 - other
            model.OtherDetails = CopyOtherDetails(ttx.PritavikTtxCms[0], model);


            // STEP4
            // SITE CHARACTERIZATION ENFORCEMENT
            if (ttx.PritavikTtxCms[0].PritavikTtxCmSceDetails.Count > 0)
            {
                // Only the first stored SceDetail is read. Its TtxEvidenceId ticks the
                // SiteCharacterizations entry with the same Id, and when there is no evidence id
                // nothing is ticked.
                if (ttx.PritavikTtxCms[0].PritavikTtxCmSceDetails[0].TtxEvidenceId.HasValue)
                {
                    var c = model.SiteCharacterizations.FirstOrDefault(
                        x => x.Id == ttx.PritavikTtxCms[0].PritavikTtxCmSceDetails[0].TtxEvidenceId.Value);
                    c.IsChecked = true;
                }
            }
            // SceDetail gets a copy or a blank object, so UpdateModel's Insert(model.SceDetail)
            // always has an object to insert.
            model.SceDetail = ttx.PritavikTtxCms[0].PritavikTtxCmSceDetails.Count > 0
                ? CopySceDetail(ttx.PritavikTtxCms[0].PritavikTtxCmSceDetails[0])
                : new PritavikTtxCmSceDetail();

            // PUBLIC HEALTH SURVEILLANCE
            model.PhsDetails = CopyPhsDetails(ttx.PritavikTtxCms[0].PritavikTtxCmPhsDetails);

            // step4
            // Event detection system list

            model.EventDetectionSystems = GetTtxEventDetectionSystems();

            // Ticks each lookup entry whose Id appears among the exercise's stored detection
            // systems. For example, stored ids 2 and 5 tick those two entries, and a stored id
            // with no matching entry is ignored.
            foreach (var item in model.Ttx.PritavikTtxPhsEventDetectionSystems)
            {
                foreach (var detectionSystem in model.EventDetectionSystems)
                {
                    if (item.PhsTtxEventDetectionSystemId == detectionSystem.Id)
                    {
                        detectionSystem.IsChecked = true;
                    }
                }
            }

            // The selected list holds the same objects as EventDetectionSystems, not copies, and
            // keeps the lookup order.
            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsTtxEventDetectionSystem>();
            foreach (var item in model.EventDetectionSystems)
            {
                if (item.IsChecked)
                {
                    model.SelectedEventDetectionSystems.Add(item);
                }
            }

            // EsmDetails are copied last and come back sorted by AlertNumber.
            model.EsmDetails = CopyEsmDetails(ttx.PritavikTtxCms[0].PritavikTtxCmEsmDetails);

            return model;
        }


        // Clone a list of PritavikTtxCmComponentAlert
        private ObservableCollection<PritavikTtxCmComponentAlert> CopyPritavikTtxComponentsAlert(
            IEnumerable<PritavikTtxCmComponentAlert> list, int ttxCmId, bool addSc)
        {
            // Each new alert gets only TtxCmId, ComponentAlertId and ComponentAlertOther. Its
            // ScDetails and OtherDetails are not copied. CopyOtherDetails and LoadModel link
            // details back to these copies by matching ComponentAlertOther.
            ObservableCollection<PritavikTtxCmComponentAlert> clone = new ObservableCollection<PritavikTtxCmComponentAlert>();

            // Alerts belonging to another PritavikTtxCm are skipped.
            foreach (PritavikTtxCmComponentAlert i in list.Where(x => x.TtxCmId == ttxCmId))
            {
                PritavikTtxCmComponentAlert pritavikTtxCmComponentAlert = new PritavikTtxCmComponentAlert();
                pritavikTtxCmComponentAlert.TtxCmId = i.TtxCmId;
                pritavikTtxCmComponentAlert.ComponentAlertId = i.ComponentAlertId;
                pritavikTtxCmComponentAlert.ComponentAlertOther = i.ComponentAlertOther;
                // In the Select copy, IsChecked marks an alert that has at least one ScDetail. The
                // inserted copy never sets IsChecked.
                if (!addSc)
                {
                    if (i.PritavikTtxCmScDetails != null && i.PritavikTtxCmScDetails.Count > 0)
                    {
                        pritavikTtxCmComponentAlert.IsChecked = true;
                    }
                }
                // With addSc true, every filtered alert is kept. With addSc false, any alert with
                // ComponentAlertId 50 is left out, so the Select list can be shorter than the
                // inserted list.
                if (addSc || pritavikTtxCmComponentAlert.ComponentAlertId != 50)
                {
                    clone.Add(pritavikTtxCmComponentAlert);
                }
            }

            return clone;
        }


        // Get PRITAVIK Component Alerts from data store
        public ObservableCollection<PritavikComponentAlert> GetPritavikComponentAlerts()
        {
            // Reads the whole PritavikComponentAlerts set through a cast to ModelUnitOfWork. The
            // cast throws InvalidCastException if UnitOfWork is of another type.
            return new ObservableCollection<PritavikComponentAlert>(
                ((ModelUnitOfWork) UnitOfWork).PritavikComponentAlerts.ToList());
        }


        // Returns a clone of Component Alerts from data store
        private ObservableCollection<PritavikComponentAlert> CopyPritavikComponentAlerts()
        {
            // The lookup list is rebuilt as new objects holding Id, Name and Code only, so changes
            // made in the model do not touch the loaded entities.
            ObservableCollection<PritavikComponentAlert> clone = new ObservableCollection<PritavikComponentAlert>();

            foreach (PritavikComponentAlert alert in GetPritavikComponentAlerts())
            {
                clone.Add(new PritavikComponentAlert
                {
                    Id = alert.Id,
                    Name = alert.Name,
                    Code = alert.Code
                }
                    );
            }

            return clone;
        }


        /// <summary>
        /// Copies six scalar fields into a new PritavikTtxCm. Id and child collections are not
        /// carried over.
        /// </summary>
        private PritavikTtxCm CopyCmp(PritavikTtxCm ttxCm)
        {
            return new PritavikTtxCm
            {
                Concentration = ttxCm.Concentration,
                Contaminant = ttxCm.Contaminant,
                IncidentTypeId = ttxCm.IncidentTypeId,
                InjectionTime = ttxCm.InjectionTime,
                Location = ttxCm.Location,
                ComponentTypeId = ttxCm.ComponentTypeId
            };
        }


        private ObservableCollection<PritavikTtxCmWqmDetail> CopyWqmDetails(IEnumerable<PritavikTtxCmWqmDetail> list)
        {
            // Each copy keeps five fields. TtxCmId and the water quality parameters are left out,
            // and those parameters are rebuilt by CopyWaterQualityParameters.
            ObservableCollection<PritavikTtxCmWqmDetail> clone = new ObservableCollection<PritavikTtxCmWqmDetail>();

            foreach (PritavikTtxCmWqmDetail i in list)
            {
                PritavikTtxCmWqmDetail wqmDetail = new PritavikTtxCmWqmDetail();
                wqmDetail.AlertNumber = i.AlertNumber;
                wqmDetail.AlertTime = i.AlertTime;
                wqmDetail.AlertLocation = i.AlertLocation;
                wqmDetail.AlertStation = i.AlertStation;
                wqmDetail.AlertRecipient = i.AlertRecipient;
                clone.Add(wqmDetail);
            }

            // The result is sorted by AlertNumber, so stored numbers 3, 1, 2 come back as 1, 2, 3.
            // OrderBy is stable, so equal numbers keep their stored order, which the positional
            // pairing in CopyWaterQualityParameters relies on.
            return new ObservableCollection<PritavikTtxCmWqmDetail>(clone.OrderBy(a => a.AlertNumber));
        }


        private ObservableCollection<PritavikTtxCmWqmWaterQualityParameter> CopyWaterQualityParameters(
            IEnumerable<PritavikTtxCmWqmDetail> existingList, IList<PritavikTtxCmWqmDetail> newList)
        {
            ObservableCollection<PritavikTtxCmWqmWaterQualityParameter> clone =
                new ObservableCollection<PritavikTtxCmWqmWaterQualityParameter>();

            // index counts details, not parameters. A detail with no parameters still advances it,
            // so the parameters of the third sorted stored detail go to newList[2]. newList must
            // have at least as many entries as existingList, or the indexer throws.
            int index = 0;
            foreach (PritavikTtxCmWqmDetail i in existingList.OrderBy(a => a.AlertNumber))
            {
                EntityCollection<PritavikTtxCmWqmWaterQualityParameter> pritavikTtxCmWqmWaterQualityParameters =
                    i.PritavikTtxCmWqmWaterQualityParameters;

                foreach (PritavikTtxCmWqmWaterQualityParameter j in pritavikTtxCmWqmWaterQualityParameters)
                {
                    PritavikTtxCmWqmWaterQualityParameter pritavikTtxCmWqmWaterQualityParameter =
                        new PritavikTtxCmWqmWaterQualityParameter();
                    // Each parameter points at the copied detail, not the stored one, so it
                    // travels with the row that UpdateModel or InsertModel will insert.
                    pritavikTtxCmWqmWaterQualityParameter.TtxCmWqmDetail = newList[index];
                    pritavikTtxCmWqmWaterQualityParameter.WqmWaterQualityParameterId = j.WqmWaterQualityParameterId;
                    pritavikTtxCmWqmWaterQualityParameter.WaterQualityParameterOther = j.WaterQualityParameterOther;

                    clone.Add(pritavikTtxCmWqmWaterQualityParameter);
                }

                index++;
            }

            return clone;
        }


        private ObservableCollection<PritavikTtxCmCcsDetail> CopyCcsDetails(IEnumerable<PritavikTtxCmCcsDetail> list)
        {
            // Copies eight fields of each citizens detail and rebuilds its complaints as new
            // objects.
            ObservableCollection<PritavikTtxCmCcsDetail> clone = new ObservableCollection<PritavikTtxCmCcsDetail>();
            foreach (PritavikTtxCmCcsDetail i in list)
            {
                PritavikTtxCmCcsDetail pritavikTtxCmCcsDetail = new PritavikTtxCmCcsDetail();

                pritavikTtxCmCcsDetail.AlertNumber = i.AlertNumber;
                pritavikTtxCmCcsDetail.AlertTime = i.AlertTime;
                pritavikTtxCmCcsDetail.AlertLocation = i.AlertLocation;
                pritavikTtxCmCcsDetail.AlarmTypeId = i.AlarmTypeId;
                pritavikTtxCmCcsDetail.AlarmTypeOther = i.AlarmTypeOther;
                pritavikTtxCmCcsDetail.NumberOfComplaints = i.NumberOfComplaints;
                pritavikTtxCmCcsDetail.AlertRecipient = i.AlertRecipient;
                pritavikTtxCmCcsDetail.Other = i.Other;

                // The detail is added before its complaints are filled. The list holds the same
                // object, so the complaints added below still show up in it.
                clone.Add(pritavikTtxCmCcsDetail);

                // Complaints are renumbered 1, 2, 3 in their stored order, replacing any stored
                // ComplainNumber. j is a short, matching ComplainNumber.
                short j = 1;
                if (i.PritavikTtxCmCcsDetailComplains != null && i.PritavikTtxCmCcsDetailComplains.Count > 0)
                {
                    foreach (PritavikTtxCmCcsDetailComplain k in i.PritavikTtxCmCcsDetailComplains)
                    {
                        PritavikTtxCmCcsDetailComplain pritavikTtxCmCcsDetailComplain = new PritavikTtxCmCcsDetailComplain();

                        pritavikTtxCmCcsDetailComplain.ComplainNumber = j;
                        pritavikTtxCmCcsDetailComplain.Problem = k.Problem;
                        pritavikTtxCmCcsDetailComplain.Location = k.Location;
                        pritavikTtxCmCcsDetailComplain.Time = k.Time;

                        pritavikTtxCmCcsDetail.PritavikTtxCmCcsDetailComplains.Add(pritavikTtxCmCcsDetailComplain);

                        j++;
                    }
                }
            }

            // Sorted by AlertNumber after all complaints are attached.
            clone = new ObservableCollection<PritavikTtxCmCcsDetail>(clone.OrderBy(x => x.AlertNumber));
            return clone;
        }


        private ObservableCollection<PritavikTtxCmOtherDetail> CopyOtherDetails(PritavikTtxCm ttxCm, CmpTtxModel model)
        {
            // Collects the other details of every component alert on ttxCm, with no TtxCmId
            // filter. It needs model.PritavikTtxCmComponentAlerts to be filled first, which
            // LoadModel does before calling it.
            ObservableCollection<PritavikTtxCmOtherDetail> clone = new ObservableCollection<PritavikTtxCmOtherDetail>();

            foreach (PritavikTtxCmComponentAlert i in ttxCm.PritavikTtxCmComponentAlerts)
            {
                foreach (PritavikTtxCmOtherDetail j in i.PritavikTtxCmOtherDetails)
                {
                    PritavikTtxCmOtherDetail pritavikTtxCmOtherDetail = new PritavikTtxCmOtherDetail();

                    pritavikTtxCmOtherDetail.AlertNumber = j.AlertNumber;
                    pritavikTtxCmOtherDetail.AlertTime = j.AlertTime;
                    pritavikTtxCmOtherDetail.AlertLocation = j.AlertLocation;
                    pritavikTtxCmOtherDetail.AlertRecipient = j.AlertRecipient;
                    pritavikTtxCmOtherDetail.AlertTypeOther = j.AlertTypeOther;
                    // Links to the copied alert with the same ComponentAlertOther, or to null if
                    // none matches. string.Compare treats two nulls as equal, so an alert without
                    // ComponentAlertOther matches the first copy that also lacks it.
                    pritavikTtxCmOtherDetail.TtxCmComponentAlert = model.PritavikTtxCmComponentAlerts.FirstOrDefault(x =>
                        string.Compare(x.ComponentAlertOther, j.TtxCmComponentAlert.ComponentAlertOther) == 0);

                    clone.Add(pritavikTtxCmOtherDetail);
                }
            }

            // Other details from all alerts are merged into one list ordered by AlertNumber.
            clone = new ObservableCollection<PritavikTtxCmOtherDetail>(clone.OrderBy(x => x.AlertNumber));
            return clone;
        }


        private PritavikTtxCmSceDetail CopySceDetail(PritavikTtxCmSceDetail sceDetail)
        {
            // Copies six fields. TtxCmId is left unset, and InsertModel or UpdateModel assigns it
            // before inserting.
            PritavikTtxCmSceDetail clone = new PritavikTtxCmSceDetail
            {
                TtxEvidenceId = sceDetail.TtxEvidenceId,
                ScEvidenceOther = sceDetail.ScEvidenceOther,
                ScEvidenceType = sceDetail.ScEvidenceType,
                ScAnomalyDetected = sceDetail.ScAnomalyDetected,
                AlertNumber = sceDetail.AlertNumber,
                AlertTime = sceDetail.AlertTime
            };


            return clone;
        }


        private PritavikTtxCmPhsDetail CopyPhs(PritavikTtxCmPhsDetail phs)
        {
            // Returns a new blank detail; no field of phs is read.
            PritavikTtxCmPhsDetail clone = new PritavikTtxCmPhsDetail();

            return clone;
        }


        public ObservableCollection<PritavikTtxCmPhsDetail> CopyPhsDetails(IEnumerable<PritavikTtxCmPhsDetail> details)
        {
            // Copies seven fields of each health detail and rebuilds its complaints as new
            // objects, the same way as CopyCcsDetails.
            ObservableCollection<PritavikTtxCmPhsDetail> clone = new ObservableCollection<PritavikTtxCmPhsDetail>();

            foreach (PritavikTtxCmPhsDetail i in details)
            {
                PritavikTtxCmPhsDetail pritavikTtxCmPhsDetail = new PritavikTtxCmPhsDetail();

                pritavikTtxCmPhsDetail.AlarmTypeId = i.AlarmTypeId;
                pritavikTtxCmPhsDetail.AlertNumber = i.AlertNumber;
                pritavikTtxCmPhsDetail.AlertLocation = i.AlertLocation;
                pritavikTtxCmPhsDetail.AlertTime = i.AlertTime;
                pritavikTtxCmPhsDetail.NumberOfCases = i.NumberOfCases;
                pritavikTtxCmPhsDetail.AlertRecipient = i.AlertRecipient;
                pritavikTtxCmPhsDetail.AlarmTypeOther = i.AlarmTypeOther;

                clone.Add(pritavikTtxCmPhsDetail);

                // Cases are renumbered from 1 in their stored order, replacing any stored
                // CaseNumber.
                short j = 1;
                if (i.PritavikTtxCmPhsDetailComplains != null && i.PritavikTtxCmPhsDetailComplains.Count > 0)
                {
                    foreach (PritavikTtxCmPhsDetailComplain k in i.PritavikTtxCmPhsDetailComplains)
                    {
                        PritavikTtxCmPhsDetailComplain pritavikTtxCmPhsDetailComplain = new PritavikTtxCmPhsDetailComplain();

                        pritavikTtxCmPhsDetailComplain.CaseNumber = j;
                        pritavikTtxCmPhsDetailComplain.Symptom = k.Symptom;
                        pritavikTtxCmPhsDetailComplain.Location = k.Location;
                        pritavikTtxCmPhsDetailComplain.Time = k.Time;

                        pritavikTtxCmPhsDetail.PritavikTtxCmPhsDetailComplains.Add(pritavikTtxCmPhsDetailComplain);

                        j++;
                    }
                }
            }

            // The sort reads AlertNumber.Value, so every detail passed in must have an
            // AlertNumber, or enumeration throws InvalidOperationException.
            clone = new ObservableCollection<PritavikTtxCmPhsDetail>(clone.OrderBy(x => x.AlertNumber.Value));

            return clone;
        }


        protected ObservableCollection<PritavikTtxCmEsmDetail> CopyEsmDetails(IEnumerable<PritavikTtxCmEsmDetail> esmDetails)
        {
            // Copies eleven fields of each Esm detail. TtxCmId is not copied, because the save
            // methods assign it.
            ObservableCollection<PritavikTtxCmEsmDetail> clone = new ObservableCollection<PritavikTtxCmEsmDetail>();

            foreach (PritavikTtxCmEsmDetail i in esmDetails)
            {
                PritavikTtxCmEsmDetail pritavikTtxCmEsmDetail = new PritavikTtxCmEsmDetail
                {
                    AlarmTypeId = i.AlarmTypeId,
                    AlarmTypeNoVideoId = i.AlarmTypeNoVideoId,
                    AlertNumber = i.AlertNumber,
                    AlertRecipient = i.AlertRecipient,
                    AlertTime = i.AlertTime,
                    IsAlarmTypeNoVideo = i.IsAlarmTypeNoVideo,
                    AlertTypeOther = i.AlertTypeOther,
                    FacilityTypeId = i.FacilityTypeId,
                    FacilityLocation = i.FacilityLocation,
                    AlarmTypeNoVideoOther = i.AlarmTypeNoVideoOther,
                    FacilityTypeOther = i.FacilityTypeOther
                };

                clone.Add(pritavikTtxCmEsmDetail);
            }

            // Returned in AlertNumber order, and equal numbers keep their input order.
            return new ObservableCollection<PritavikTtxCmEsmDetail>(clone.OrderBy(x => x.AlertNumber));
        }


        // insert new exercise
        public int InsertModel(CmpTtxModel model)
        {
            // ttxId is read inside the using block after Commit, while model.Ttx still holds the
            // stored Id.
            int ttxId;
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // insert PRITAVIK TTX
                base.InsertModel(model);
                // The exercise rows are written before the children, which take their TtxCmId from
                // PritavikTtxCms[0].Id.
                SubmitChanges();


                // insert PRITAVIK TTX CMP TTX CCS Details
                foreach (var i in model.CcsDetails)
                {
                    // The Id read here is valid only because the SubmitChanges above has already
                    // stored the PritavikTtxCm.
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }

                // insert PRITAVIK TTX CMP TTX PHS Details
                foreach (var i in model.PhsDetails)
                {
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }

                // insert PRITAVIK TTX CMP TTX STEP1 - PRITAVIK COMPONENT ALERTS
                SubmitChanges();

                foreach (var i in model.PritavikTtxCmComponentAlerts)
                {
                    // The alerts inserted are the addSc-true copies. The Select list is never
                    // written.
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }

                foreach (var i in model.OtherDetails)
                {
                    // OtherDetails get no TtxCmId. They are tied to the PritavikTtxCm only through
                    // their component alert.
                    Insert(i);
                }

                // insert PRITAVIK TTX CMP TTX STEP2 - WATER QUALITY SENSOR NETWORK
                foreach (var i in model.WqmDetails)
                {
                    // The water quality parameters linked to each detail are not inserted one by
                    // one here; this loop inserts only the detail objects.
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }

                //  insert PRITAVIK TTX CMP TTX STEP4 - Site Charaterization Enforcement
                foreach (var i in model.EsmDetails)
                {
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }
                // SceDetail is inserted even when it is blank. CreateModel and LoadModel both make
                // sure it is not null.
                model.SceDetail.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                Insert(model.SceDetail);


                // One final flush writes all queued inserts before the transaction commits.
                SubmitChanges();

                transaction.Commit();
                ttxId = model.Ttx.Id;
            }

            return ttxId;
        }


        public void UpdateModel(CmpTtxModel model)
        {
            // The base update runs before the transaction opens, so it is not inside this
            // transaction.
            base.UpdateModel(model);

            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // delete PRITAVIK TTX CMP TTX CCS Details
                foreach (var i in model.Ttx.PritavikTtxCms[0].PritavikTtxCmCcsDetails.ToList())
                {
                    // ToList iterates a snapshot, so the loop does not depend on whether Delete
                    // changes the live collection.
                    Delete(i);
                }

                // delete PRITAVIK TTX CMP TTX PHS Details
                foreach (var i in model.Ttx.PritavikTtxCms[0].PritavikTtxCmPhsDetails.ToList())
                {
                    Delete(i);
                }

                // delete PRITAVIK WTT WQM Details
                foreach (var i in model.Ttx.PritavikTtxCms[0].PritavikTtxCmWqmDetails.ToList())
                {
                    Delete(i);
                }

                // Deletes the stored Esm details, which are replaced by the model's copies further
                // down.
                foreach (var i in model.Ttx.PritavikTtxCms[0].PritavikTtxCmEsmDetails.ToList())
                {
                    Delete(i);
                }

                //delete pritavik ttx cm sce detail 
                foreach (var i in model.Ttx.PritavikTtxCms[0].PritavikTtxCmSceDetails.ToList())
                {
                    Delete(i);
                }

                // The detail deletions are flushed before the component alerts are removed in a
                // second pass.
                SubmitChanges();

                // delete PRITAVIK TTX CMP TTX STEP1 - ALERTS
                foreach (
                    var i in model.Ttx.PritavikTtxCms[0].PritavikTtxCmComponentAlerts.Where(
                        x => x.TtxCmId == model.Ttx.PritavikTtxCms[0].Id).ToList())
                {
                    Delete(i);
                }

                // delete PRITAVIK TTX CMP TTX PHS Details
                foreach (var i in model.Ttx.PritavikTtxCms[0].PritavikTtxCmPhsDetails.ToList())
                {
                    Delete(i);
                }


                // All deletions are submitted before any copy is inserted.
                SubmitChanges();


                // insert PRITAVIK TTX CMP TTX STEP1 - PRITAVIK COMPONENT ALERTS
                foreach (var i in model.PritavikTtxCmComponentAlerts)
                {
                    // The model's copies are inserted as new rows under the current PritavikTtxCm
                    // Id.
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }

                // insert PRITAVIK TTX CMP TTX STEP2 - WATER QUALITY SENSOR NETWORK
                foreach (var i in model.WqmDetails)
                {
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }

                // insert PRITAVIK TTX CMP TTX STEP4 - Site Characterization Enforcement
                model.SceDetail.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                // SceDetail is re-inserted on every update, blank or not.
                Insert(model.SceDetail);

                foreach (var i in model.EsmDetails)
                {
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    Insert(i);
                }

                // insert PRITAVIK TTX CMP TTX STEP3 - CITIZENS SENSOR NETWORK
                foreach (var i in model.CcsDetails)
                {
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    // Citizens details are inserted together with their renumbered complaint
                    // objects attached.
                    Insert(i);
                }

                // insert PRITAVIK TTX CMP TTX STEP4 - PUBLIC HEALTH SURVEILLANCE
                foreach (var i in model.PhsDetails)
                {
                    i.TtxCmId = model.Ttx.PritavikTtxCms[0].Id;
                    // Health details are inserted together with their renumbered case objects
                    // attached.
                    Insert(i);
                }

                // Inserts are flushed before Commit. ReadOnly lookups are not touched.
                SubmitChanges();

                transaction.Commit();
            }
        }


        /// <summary>
        /// Fills only lookup lists, all read from the data store. Nothing in the exercise itself is
        /// changed.
        /// </summary>
        private void LoadLookups(CmpTtxModel model)
        {
            model.PritavikComponentAlerts = CopyPritavikComponentAlerts();
            model.CmCcsAlarmTypes = GetAllAlarmTypes(ExerciseType.CcsCmTtx);
            model.CmPhsDataStreamTypes = GetAllAlarmTypes(ExerciseType.PhsCmTtx);
            model.CmEsmAlarmTypes = GetMainAlarmTypes(ExerciseType.EsmCmTtx);
            // Unlike the calls above, which take an ExerciseType, this list is fetched with a
            // fixed id argument.
            model.CmEsmIntrusionAlarmTypes = GetSubAlarmTypes(138);
        }
    }
}

/*
 * Builds, loads and saves the editing model for an exercise record and its many child records,
 * through the unit of work it shares with the base exercise service. CreateModel and LoadModel
 * both begin with LoadLookups to fill the reference lists. LoadModel then reads a stored exercise,
 * checks the lookup entries its link rows name, and copies each child record into new objects.
 * InsertModel writes the exercise first and then its children keyed by the new Id. UpdateModel
 * deletes every stored child of the loaded exercise and inserts the model's current children in
 * their place; each save runs inside one transaction.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Source.Constants;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Source.Models;
using Mindscape.LightSpeed;
using System.Collections.Generic;

namespace FenteVo.Modules.FunctionalFullScale.Services
{
    /// <summary>
    /// Ffs exercise data service.
    /// </summary>
    public partial class FfsService : ExerciseService, IFfsService
    {
        /// <summary>
        /// Keeps no state of its own; the unit of work goes to the base service, and every query,
        /// Insert, Delete and SubmitChanges call below works through it.
        /// </summary>
        public FfsService(IUnitOfWork unitOfWork) : base(unitOfWork)
        {

        }

        #region CreateModel

        /// <summary>
        /// Creates a default <see cref="FfsModel"/> that can be used to create a new <see cref="PritavikFfs"/>.
        /// </summary>
        /// <returns>A view model used for creating a new <see cref="PritavikFfs"/>.</returns>
        public FfsModel CreateModel()
        {
            // Nothing is read from the database for the exercise itself. Only lookups are loaded;
            // every child collection starts empty and every single child record starts as a fresh
            // object, so the views can bind to it before anything is entered.
            var model = new FfsModel();

            // Lookups come first, because the exercise fields below and the edit screens depend on
            // the lists that LoadLookups fills.
            LoadLookups(model);

            // The new exercise takes its title, exercise type and utility from the
            // ApplicationModel. InsertModel later reads model.Ffs.UtilityId to match utility
            // participants, so the utility set here decides which participants can be saved.
            model.Ffs = new PritavikFfs();
            model.Ffs.FfsTitle = ApplicationModel.ExerciseTitle;
            model.Ffs.ExerciseTypeId = (int) ApplicationModel.ExerciseType;
            model.Ffs.UtilityId = ApplicationModel.Utility.Id;
            model.Ffs.IsComponentSelected = false;

            // Two alert lists are kept: the first holds every component alert of the exercise, and
            // the second is the selection list. LoadModel fills them differently through the last
            // argument of CopyPritavikFfsComponentsAlert.
            model.PritavikFfsComponentAlerts = new ObservableCollection<PritavikFfsComponentAlert>();
            model.PritavikFfsComponentAlertsSelect = new ObservableCollection<PritavikFfsComponentAlert>();

            model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();

            // NewLaboratory and NewWaterQualityParameter are the entry objects for the next item
            // to add, kept apart from the Selected collections that are saved.
            model.NewLaboratory = new PritavikFfsLaboratory();
            model.SelectedLaboratories = new ObservableCollection<PritavikFfsLaboratory>();

            model.SelectedContaminants = new ObservableCollection<PritavikContaminant>();

            model.WqmDetails = new ObservableCollection<PritavikFfsWqmDetail>();
            model.NewWaterQualityParameter = new PritavikFfsWaterQualityParameter();
            model.SelectedWaterQualityParameters = new ObservableCollection<PritavikFfsWaterQualityParameter>();

            model.CcsDetails = new ObservableCollection<PritavikFfsCcsDetail>();

            model.OtherDetails = new ObservableCollection<PritavikFfsOtherDetail>();
            
            // Site characterization evidence and the PHS record are single objects rather than
            // collections, because InsertModel and UpdateModel each insert exactly one of them.
            model.SceDetail = new PritavikFfsSceDetail();

            model.FfsPhs = new PritavikFfsPhs();
            model.EsmDetails = new ObservableCollection<PritavikFfsEsmDetail>();
            model.EsmDetail = new PritavikFfsEsmDetail();
            model.PhsDetails = new ObservableCollection<PritavikFfsPhsDetail>();

            model.FfsSc = new PritavikFfsSc();
            // The full list of event detection systems is loaded, but the selected list starts
            // empty. InsertModel only writes entries from the selected list whose IsChecked is
            // true.
            model.EventDetectionSystems = GetEventDetectionSystems();
            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsEventDetectionSystem>();

            // UtilityParticipants was also filled by LoadLookups. It is loaded again here, while
            // the per-role participant lists start empty.
            model.UtilityParticipants = GetUtilityParticipants(ApplicationModel.Utility.Id);
            model.TeamParticipants = new ObservableCollection<ParticipantRoleViewModel>();
            model.UtilityCompSpecPersonnels = new ObservableCollection<ParticipantRoleViewModel>();
            model.UtilityIncCmdSysPersonnels = new ObservableCollection<ParticipantRoleViewModel>();
            model.Observers = new ObservableCollection<ParticipantRoleViewModel>();
            // All not-applicable flags start false. LoadModel instead derives each flag from
            // whether its participant list came back empty.
            model.AreObserversNotApplicable = false;

            model.AreComponetNotApplicable = false;
            model.AreUtilityNotApplicable = false;
            model.AreResponseAgencyNotApplicable = false;
            model.ResponsePartnerAgencies = new ObservableCollection<ParticipantRoleViewModel>();

            // The model is not tracked as a whole; the exercise and its children reach the
            // database only when InsertModel is called with this model.
            return model;
        }

        #endregion

        #region LoadModel

        public FfsModel LoadModel(int id)
        {
            // Rebuilds the model for a stored exercise. Link rows become IsChecked flags on lookup
            // entries. Child rows are copied into new objects that carry no FfsId, and InsertModel
            // or UpdateModel sets it. UpdateModel depends on this split: it deletes the stored
            // rows still reachable from model.Ffs and inserts these copies.
            var model = new FfsModel();

            LoadLookups(model);

            // The loaded entity itself becomes model.Ffs, so later reads of model.Ffs navigation
            // collections see the stored link rows.
            var ffs = Find<PritavikFfs, int>(id);

            model.Ffs = ffs;

            // Each stored objective link is compared against every entry in model.Objectives, and
            // any entry with the same Id is checked. An objective with no link stays unchecked.
            // The result is the same whatever order the links come in.
            foreach (var fo in ffs.PritavikFfsObjectives)
            {
                foreach (var o in model.Objectives)
                {
                    if (fo.ObjectiveId == o.Id)
                    {
                        o.IsChecked = true;
                    }
                }
            }

            // The response plan lists are loaded again here, replacing the ones LoadLookups
            // filled, so the IsChecked flags below are set on these instances.
            model.SopResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Sop);
            model.CmpResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Cmp);

            model.UtilityParticipants = GetUtilityParticipants(ApplicationModel.Utility.Id);

            // A stored plan is looked up in both the SOP and CMP lists. An Id found in both would
            // check both entries, and InsertModel would then write two plan rows for it.
            var resp = ffs.PritavikResponsePlans.ToList();
            foreach (var frp in resp)
            {
                foreach (var rp in model.SopResponsePlans)
                {
                    if (rp.Id == frp.Id)
                    {
                        rp.IsChecked = true;
                    }
                }
                foreach (var rp in model.CmpResponsePlans)
                {
                    if (rp.Id == frp.Id)
                    {
                        rp.IsChecked = true;
                    }
                }
            }

            // The same stored alerts are copied twice. With true, every alert of this exercise is
            // kept and none is checked. With false, ComponentAlertId 50 is dropped and an alert is
            // checked when it has site characterization rows. For example, stored alerts 50 and
            // 12, both with rows, give [50, 12] unchecked and [12] checked.
            model.PritavikFfsComponentAlerts = CopyPritavikFfsComponentsAlert(ffs.PritavikFfsComponentAlerts, model.Ffs.Id, true);
            model.PritavikFfsComponentAlertsSelect = CopyPritavikFfsComponentsAlert(ffs.PritavikFfsComponentAlerts, model.Ffs.Id, false);

            // For each checked alert in the selection list, the stored alert with the same
            // ComponentAlertOther text is found, and the first of its site characterization rows
            // is copied. If several alerts are checked, the last one in the list decides FfsSc.
            foreach (var cca in model.PritavikFfsComponentAlertsSelect)
            {
                if (cca.IsChecked)
                {
                    var ast = ffs.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertOther == cca.ComponentAlertOther);
                    // there is only going to be a default for a station and to make this easier just pick it out
                    if (ast != null && ast.PritavikFfsScs != null && ast.PritavikFfsScs.Count > 0)
                    {
                        model.FfsSc = new PritavikFfsSc()
                        {
                            Location = ast.PritavikFfsScs[0].Location,
                            SamplingPointId = ast.PritavikFfsScs[0].SamplingPointId,
                            Station = ast.PritavikFfsScs[0].Station,
                            FacilityType = ast.PritavikFfsScs[0].FacilityType,
                            SiteCharacterizationOther = ast.PritavikFfsScs[0].SiteCharacterizationOther
                        };

                        // The copy is linked to the matching alert in the full list, not in the
                        // selection list, because InsertModel and UpdateModel insert the full
                        // list.
                        model.FfsSc.FfsComponentAlert = model.PritavikFfsComponentAlerts.First(x => x.ComponentAlertOther == ast.ComponentAlertOther);
                    }

                }
            }

            // Falls back to an empty site characterization when no checked alert provided one
            // above, so the view always has an object to bind.
            if (model.FfsSc == null)
            {
                model.FfsSc = new PritavikFfsSc();
            }

            model.SelectedResponsePartners = new ObservableCollection<PritavikResponsePartner>();

            // Every linked partner is added to the selection. OtherResponsePartner takes the Other
            // text of the last link that has one; links with null or empty text leave it
            // unchanged.
            foreach (var fop in model.Ffs.PritavikFfsResponsePartners)
            {
                model.SelectedResponsePartners.Add(fop.ResponsePartner);
                if (string.IsNullOrEmpty(fop.ResponsePartnerOther))
                {
                    continue;
                }
                model.OtherResponsePartner = fop.ResponsePartnerOther;
            }

            // new model here, then copy
            model.NewLaboratory = new PritavikFfsLaboratory();
            // Laboratories are copied with their Id, location and Other text only, keeping stored
            // order.
            model.SelectedLaboratories = CopyLaboratories(ffs.PritavikFfsLaboratories); 

            model.SelectedContaminants = new ObservableCollection<PritavikContaminant>();

            // The contaminant entities from the link rows are added directly; they are lookup
            // rows, not copies, and InsertModel only reads their Id.
            foreach (var fcc in model.Ffs.PritavikFfsContaminantClasses)
            {
                model.SelectedContaminants.Add(fcc.Contaminant);
            }

            // The WQM details are copied and sorted by AlertNumber. CopyWaterQualityParameters
            // sorts the stored details the same way, so positions in both lists line up.
            model.WqmDetails = CopyWqmDetails(ffs.PritavikFfsWqmDetails);
            model.NewWaterQualityParameter = new PritavikFfsWaterQualityParameter();
            // Parameters are matched to details by position: the stored details are ordered by
            // AlertNumber like the copies, and every parameter of the n-th ordered stored detail is
            // linked to newList[n]. For example, the parameters of the third stored detail in
            // AlertNumber order attach to the third copy.
            model.SelectedWaterQualityParameters = CopyWaterQualityParameters(ffs.PritavikFfsWqmDetails, model.WqmDetails);

            // Alert time information is always reset on load; it is not rebuilt from stored data
            // here.
            model.ComponentAlertTime = new ComponentAlertInfo();

            // new model here, then copy
            model.CcsDetails = CopyCcsDetails(ffs.PritavikFfsCcsDetails);
            // This has to run after model.PritavikFfsComponentAlerts is filled, because each
            // copied detail is linked to an alert in that list by its ComponentAlertOther text.
            model.OtherDetails = CopyOtherDetails(ffs, model); 

            // Only the first stored evidence row is considered. When it names an evidence Id, the
            // site characterization entry with that Id is checked in the lookup list.
            if (ffs.PritavikFfsSceDetails.Count > 0)
            {
                if (ffs.PritavikFfsSceDetails[0].FfsScEvidenceId != null)
                {
                    var sce = model.SiteCharacterizations.FirstOrDefault(x => x.Id == ffs.PritavikFfsSceDetails[0].FfsScEvidenceId.Value);
                    sce.IsChecked = true;
                }
            }

            // just need the one, or a new one to edit
            model.SceDetail = ffs.PritavikFfsSceDetails.Count > 0 ? CopySceDetail(ffs.PritavikFfsSceDetails[0]) : new PritavikFfsSceDetail(){ FfsId = ffs.Id};

            // The PHS record is taken from the first stored PHS row. If it names an introduction
            // method, the lookup entry with that Id is checked.
            model.FfsPhs = CopyPhs(ffs.PritavikFfsPhses[0]);
            if (model.FfsPhs.IntroductionMethodId != null)
            {
                var introm = model.IntroductionMethods.FirstOrDefault(x => x.Id == model.FfsPhs.IntroductionMethodId.Value);
                introm.IsChecked = true;
            }
            
            // new model here, then copy
            model.PhsDetails = CopyPhsDetails(ffs.PritavikFfsPhsDetails);

            // Event detection systems are reloaded, and every entry whose Id appears in a stored
            // link is checked.
            model.EventDetectionSystems = GetEventDetectionSystems();

            foreach (var efs in model.Ffs.PritavikFfsEventDetectionSystems)
            {
                foreach (var edf in model.EventDetectionSystems)
                {
                    if (efs.EventDetectionSystemId == edf.Id)
                    {
                        edf.IsChecked = true;
                    }
                }
            }

            // The selected list holds the same entry objects that were just checked, not copies.
            // Their IsChecked stays true, and that is the test InsertModel and UpdateModel apply
            // before writing a link.
            model.SelectedEventDetectionSystems = new ObservableCollection<PritavikPhsEventDetectionSystem>();
            foreach (var edf in model.EventDetectionSystems)
            {
                if (edf.IsChecked)
                {
                    model.SelectedEventDetectionSystems.Add(edf);
                }
            }

            // new model here, then copy
            model.EsmDetails = CopyEsmDetails(ffs.PritavikFfsEsmDetails);

            // Each role type gets its own query. GetParticipants joins the exercise's participant
            // links against the utility participants and returns new view models, which
            // CopyParticipants then copies again.
            model.TeamParticipants = CopyParticipants(GetParticipants(RoleType.Team, id, model.UtilityParticipants.ToList()));
            model.UtilityCompSpecPersonnels = CopyParticipants(GetParticipants(RoleType.UtilityCompSpecPersonnel, id, model.UtilityParticipants.ToList()));
            model.UtilityIncCmdSysPersonnels = CopyParticipants(GetParticipants(RoleType.UtilityIncCmdSysPersonnel, id, model.UtilityParticipants.ToList()));
            model.Observers = CopyParticipants(GetParticipants(RoleType.Observer, id, model.UtilityParticipants.ToList()));
            // A role list that comes back empty marks its section as not applicable. For example,
            // no observers gives AreObserversNotApplicable = true.
            model.AreObserversNotApplicable = (model.Observers.Count == 0);

            // The component and utility incident flags follow the same rule: true exactly when
            // their list is empty.
            model.AreComponetNotApplicable = (model.UtilityCompSpecPersonnels.Count == 0);
            model.AreUtilityNotApplicable = (model.UtilityIncCmdSysPersonnels.Count == 0);

            // Local, state and federal agencies are read separately and merged in that order into
            // one list. The flag is then true only when all three came back empty.
            var localAgencies = CopyParticipants(GetParticipants(RoleType.LocalResponsePartnerAgency, id, model.UtilityParticipants.ToList()));
            var stateAgencies = CopyParticipants(GetParticipants(RoleType.StateResponsePartnerAgency, id, model.UtilityParticipants.ToList()));
            var federalAgencies = CopyParticipants(GetParticipants(RoleType.FederalResponsePartnerAgency, id, model.UtilityParticipants.ToList()));
            model.ResponsePartnerAgencies = new ObservableCollection<ParticipantRoleViewModel>(localAgencies.Union(stateAgencies).Union(federalAgencies));
            model.AreResponseAgencyNotApplicable = (model.ResponsePartnerAgencies.Count == 0);

            // The returned model's child objects are separate from the loaded entity's
            // collections, so editing them does not change what UpdateModel deletes.
            return model;
        }

        #endregion

        #region Copy Helpers

        /// <summary>
        /// Only alerts whose FfsId equals ffsId are copied. Each copy gets FfsId, ComponentAlertId
        /// and ComponentAlertOther only, so no site characterization or other-detail rows carry
        /// over. Stored order is kept.
        /// </summary>
        private ObservableCollection<PritavikFfsComponentAlert> CopyPritavikFfsComponentsAlert(IEnumerable<PritavikFfsComponentAlert> list, int ffsId, bool addSc)
        {
            var copy = new ObservableCollection<PritavikFfsComponentAlert>();

            var items = list.Where(x => x.FfsId == ffsId);
            foreach (var item in items)
            {
                var copyItem = new PritavikFfsComponentAlert()
                {
                    FfsId = item.FfsId,
                    ComponentAlertId = item.ComponentAlertId,
                    ComponentAlertOther = item.ComponentAlertOther
                };

                // Checking is only done for the selection list (addSc false), and only for an
                // alert that has at least one site characterization row.
                if (!addSc && item.PritavikFfsScs != null && item.PritavikFfsScs.Count > 0)
                {
                    copyItem.IsChecked = true;
                }

                // In the full list every alert is kept. In the selection list an alert with
                // ComponentAlertId 50 is left out, even when it was marked checked just above.
                if (addSc || copyItem.ComponentAlertId != 50)
                {
                    copy.Add(copyItem);
                }
            }

            return copy;
        }

        /// <summary>
        /// Each laboratory becomes a new object with its lookup Id, location and Other text. FfsId
        /// is left unset; InsertModel and UpdateModel assign it before inserting.
        /// </summary>
        private ObservableCollection<PritavikFfsLaboratory> CopyLaboratories(IEnumerable<PritavikFfsLaboratory> list)
        {
            var copy = new ObservableCollection<PritavikFfsLaboratory>();

            foreach (var item in list)
            {
                var copyItem = new PritavikFfsLaboratory();
                copyItem.LaboratoryId = item.LaboratoryId;
                copyItem.Location = item.Location;
                copyItem.LaboratoryOther = item.LaboratoryOther;
                copy.Add(copyItem);
            }

            return copy;
        }

        /// <summary>
        /// The five alert fields are copied into new details without FfsId or water quality
        /// parameters. The result is ordered by AlertNumber.Value, so every stored detail needs an
        /// AlertNumber. OrderBy is stable, so details with equal numbers keep their stored order.
        /// </summary>
        private ObservableCollection<PritavikFfsWqmDetail> CopyWqmDetails(IEnumerable<PritavikFfsWqmDetail> list)
        {
            var copy = new ObservableCollection<PritavikFfsWqmDetail>();

            foreach (var item in list)
            {
                var copyItem = new PritavikFfsWqmDetail();
                copyItem.AlertNumber = item.AlertNumber;
                copyItem.AlertTime = item.AlertTime;
                copyItem.AlertLocation = item.AlertLocation;
                copyItem.AlertStation = item.AlertStation;
                copyItem.AlertRecipient = item.AlertRecipient;
                copy.Add(copyItem);
            }

            return new ObservableCollection<PritavikFfsWqmDetail>(copy.OrderBy(a => a.AlertNumber.Value));
        }

        /// <summary>
        /// Walks the stored details in the same stable AlertNumber order that CopyWqmDetails used,
        /// so count is the index of the matching copy in newList. count advances once per detail,
        /// even when a detail has no parameters. For example, stored numbers 1, 2, 3 with
        /// parameters [a], [], [b, c] link a to newList[0] and b and c to newList[2].
        /// </summary>
        private ObservableCollection<PritavikFfsWaterQualityParameter> CopyWaterQualityParameters(IEnumerable<PritavikFfsWqmDetail> existingList, IList<PritavikFfsWqmDetail> newList)
        {
            var copyList = new ObservableCollection<PritavikFfsWaterQualityParameter>();
            var count = 0;
            foreach (var existingItem in existingList.OrderBy(a => a.AlertNumber.Value))
            {
                foreach (var item in existingItem.PritavikFfsWaterQualityParameters)
                {
                    var copyItem = new PritavikFfsWaterQualityParameter();
                    // Each parameter copy points at the new detail object rather than the stored
                    // one, so saving the new details carries these links with them.
                    copyItem.FfsWqmDetail = newList[count];
                    copyItem.WqmWaterQualityParameterId = item.WqmWaterQualityParameterId;
                    copyItem.WaterQualityParameterOther = item.WaterQualityParameterOther;
                    copyList.Add(copyItem);
                }

                count++;
            }

            return copyList;
        }

        /// <summary>
        /// Each CCS detail is copied field by field without FfsId. Its complaints are copied into
        /// the new detail's own complaint collection.
        /// </summary>
        private ObservableCollection<PritavikFfsCcsDetail> CopyCcsDetails(IEnumerable<PritavikFfsCcsDetail> list)
        {
            var copy = new ObservableCollection<PritavikFfsCcsDetail>();
            foreach (var item in list)
            {
                var copyItem = new PritavikFfsCcsDetail();
                copyItem.AlertNumber = item.AlertNumber;
                copyItem.AlertTime = item.AlertTime;
                copyItem.AlertLocation = item.AlertLocation;
                copyItem.AlertRecipient = item.AlertRecipient;
                copyItem.AlarmTypeId = item.AlarmTypeId;
                copyItem.AlarmTypeOther = item.AlarmTypeOther;
                copyItem.NumberOfComplaints = item.NumberOfComplaints;
                copyItem.ComplaintDetail = item.ComplaintDetail;
                copyItem.Other = item.Other;
                copy.Add(copyItem);

                // count restarts at 1 for every detail, so complaint numbers are reassigned 1, 2,
                // 3 in the stored enumeration order, whatever numbers were stored.
                short count = 1;
                if (item.PritavikFfsCcsDetailComplains != null && item.PritavikFfsCcsDetailComplains.Count > 0)
                {
                    foreach (var c in item.PritavikFfsCcsDetailComplains)
                    {
                        var newCComplain = new PritavikFfsCcsDetailComplain();
                        newCComplain.ComplainNumber = count;
                        newCComplain.Problem = c.Problem;
                        newCComplain.Location = c.Location;
                        newCComplain.Time = c.Time;
                        copyItem.PritavikFfsCcsDetailComplains.Add(newCComplain);
                        count++;
                    }
                }
            }

            // sort the copy
            copy = new ObservableCollection<PritavikFfsCcsDetail>(copy.OrderBy(x => x.AlertNumber.Value));
            return copy;
        }

        // since there are several items for each object, taken them down one at a time
        private ObservableCollection<PritavikFfsOtherDetail> CopyOtherDetails(PritavikFfs ffs, FfsModel model)
        {
            // Every stored component alert of the exercise is walked, not filtered by FfsId as
            // CopyPritavikFfsComponentsAlert is. Each other detail under an alert is copied with
            // its alert fields.
            var copy = new ObservableCollection<PritavikFfsOtherDetail>();

            foreach (var alert in ffs.PritavikFfsComponentAlerts)
            {
                foreach (var item in alert.PritavikFfsOtherDetails)
                {
                    var copyItem = new PritavikFfsOtherDetail();

                    copyItem.AlertNumber = item.AlertNumber;
                    copyItem.AlertTime = item.AlertTime;
                    copyItem.AlertLocation = item.AlertLocation;
                    copyItem.AlertRecipient = item.AlertRecipient;
                    copyItem.OtherAlertType = item.OtherAlertType;
                    // The copy is linked to the first alert in the model's full alert list whose
                    // ComponentAlertOther compares equal to the stored alert's text, or to null if
                    // none matches.
                    copyItem.FfsComponentAlert =
                            model.PritavikFfsComponentAlerts.FirstOrDefault(
                                x => x.ComponentAlertOther.CompareTo(item.FfsComponentAlert.ComponentAlertOther) == 0);

                    copy.Add(copyItem);
                }
            }
            
            // Ordered by AlertNumber itself, not by .Value as the other detail lists are.
            copy = new ObservableCollection<PritavikFfsOtherDetail>(copy.OrderBy(x => x.AlertNumber));

            return copy;
        }

        /// <summary>
        /// Reads the whole component alert table through the ModelUnitOfWork cast and returns the
        /// rows themselves.
        /// </summary>
        public ObservableCollection<PritavikComponentAlert> GetPritavikComponentAlerts()
        {
            return new ObservableCollection<PritavikComponentAlert>(((ModelUnitOfWork)UnitOfWork).PritavikComponentAlerts.ToList());
        }

        /// <summary>
        /// Copies every component alert into a new object holding only Id, Name and Code, so the
        /// lookup list in the model is not made of the loaded rows.
        /// </summary>
        private ObservableCollection<PritavikComponentAlert> CopyPritavikComponentAlerts()
        {
            var copy = new ObservableCollection<PritavikComponentAlert>();
            var all = GetPritavikComponentAlerts();
            foreach (var pritavikComponentAlert in all)
            {
                copy.Add(new PritavikComponentAlert(){Id = pritavikComponentAlert.Id, Name = pritavikComponentAlert.Name, Code = pritavikComponentAlert.Code});
            }
            return copy;
        }

        /// <summary>
        /// Copies the evidence and alert fields of one evidence row. FfsId is not copied;
        /// InsertModel and UpdateModel set it before inserting.
        /// </summary>
        private PritavikFfsSceDetail CopySceDetail(PritavikFfsSceDetail sceDetail)
        {
            return new PritavikFfsSceDetail()
                       {
                           FfsScEvidenceId = sceDetail.FfsScEvidenceId,
                           ScEvidenceOther = sceDetail.ScEvidenceOther,
                           ScEvidenceType = sceDetail.ScEvidenceType,
                           ScAnomalyDetected = sceDetail.ScAnomalyDetected,
                           AlertNumber = sceDetail.AlertNumber,
                           AlertTime = sceDetail.AlertTime
                       };
        }

        /// <summary>
        /// Only the introduction method Id and Other text are copied. LoadModel then checks the
        /// matching introduction method from this copy.
        /// </summary>
        private PritavikFfsPhs CopyPhs(PritavikFfsPhs phs)
        {
            return new PritavikFfsPhs()
                       {
                           IntroductionMethodId = phs.IntroductionMethodId,
                           IntroductionMethodOther = phs.IntroductionMethodOther
                       };
        }

        /// <summary>
        /// Works like CopyCcsDetails for PHS details. Each detail is copied without FfsId, its
        /// cases are renumbered from 1 per detail in stored order, and the result is sorted by
        /// AlertNumber.Value.
        /// </summary>
        public ObservableCollection<PritavikFfsPhsDetail> CopyPhsDetails(IEnumerable<PritavikFfsPhsDetail> details)
        {
            var copy = new ObservableCollection<PritavikFfsPhsDetail>();
            foreach (var item in details)
            {
                var copyItem = new PritavikFfsPhsDetail();
                copyItem.AlarmTypeId = item.AlarmTypeId;
                copyItem.AlertNumber = item.AlertNumber;
                copyItem.AlertLocation = item.AlertLocation;
                copyItem.AlertTime = item.AlertTime;
                copyItem.NumberOfCases = item.NumberOfCases;
                copyItem.AlertRecipient = item.AlertRecipient;
                copyItem.AlarmTypeOther = item.AlarmTypeOther;
                copy.Add(copyItem);

                short count = 1;
                if (item.PritavikFfsPhsDetailComplains != null && item.PritavikFfsPhsDetailComplains.Count > 0)
                {
                    foreach (var c in item.PritavikFfsPhsDetailComplains)
                    {
                        var newPComplain = new PritavikFfsPhsDetailComplain();
                        newPComplain.CaseNumber = count;
                        newPComplain.Symptom = c.Symptom;
                        newPComplain.Location = c.Location;
                        newPComplain.Time = c.Time;
                        copyItem.PritavikFfsPhsDetailComplains.Add(newPComplain);
                        count++;
                    }
                }
            }

            // sort the copy
            copy = new ObservableCollection<PritavikFfsPhsDetail>(copy.OrderBy(x => x.AlertNumber.Value));
            return copy;
        }

        /// <summary>
        /// Copies every ESM field shown, without FfsId, then orders the copies by
        /// AlertNumber.Value. As with the other sorted lists, equal numbers keep stored order.
        /// </summary>
        protected ObservableCollection<PritavikFfsEsmDetail> CopyEsmDetails(IEnumerable<PritavikFfsEsmDetail> esmDetails)
        {
            var copy = new ObservableCollection<PritavikFfsEsmDetail>();
            foreach (var item in esmDetails)
            {
                var copyItem = new PritavikFfsEsmDetail()
                                   {
                                       AlarmTypeId = item.AlarmTypeId,
                                       AlarmTypeNoVideoId = item.AlarmTypeNoVideoId,
                                       AlertNumber = item.AlertNumber,
                                       AlertRecipient = item.AlertRecipient,
                                       AlertTime = item.AlertTime,
                                       IsAlarmTypeNoVideo = item.IsAlarmTypeNoVideo,
                                       AlertTypeOther = item.AlertTypeOther,
                                       FacilityTypeId = item.FacilityTypeId,
                                       FacilityLocation = item.FacilityLocation,
                                       AlarmTypeNoVideoOther = item.AlarmTypeNoVideoOther,
                                       FacilityTypeOther = item.FacilityTypeOther
                                   };
                
                copy.Add(copyItem);
            }
            return new ObservableCollection<PritavikFfsEsmDetail>(copy.OrderBy(x => x.AlertNumber.Value));
        }

        /// <summary>
        /// Each view model is copied field by field into a new instance, keeping list order. The
        /// person, contact, participant Id and role fields all carry over, so the saving loops can
        /// still match ParticipantId and RoleId.
        /// </summary>
        protected ObservableCollection<ParticipantRoleViewModel> CopyParticipants(ObservableCollection<ParticipantRoleViewModel> participants)
        {
            var copy = new ObservableCollection<ParticipantRoleViewModel>();
            foreach (var item in participants)
            {
                var copyItem = new ParticipantRoleViewModel();

                copyItem.FirstName = item.FirstName;
                copyItem.LastName = item.LastName;
                copyItem.Title = item.Title;
                copyItem.UtilityDivision = item.UtilityDivision;
                copyItem.Address1 = item.Address1;
                copyItem.Address2 = item.Address2;
                copyItem.City = item.City;
                copyItem.State = item.State;
                copyItem.Zip = item.Zip;
                copyItem.OfficePhone = item.OfficePhone;
                copyItem.CellPhone = item.CellPhone;
                copyItem.Email = item.Email;
                copyItem.Fax = item.Fax;
                copyItem.IsAlternate = item.IsAlternate;
                copyItem.ParticipantId = item.ParticipantId;
                copyItem.RoleId = item.RoleId;
                copyItem.RoleName = item.RoleName;
                copyItem.RoleTypeName = item.RoleTypeName;

                copy.Add(copyItem);
            }
            return copy;
        }

        #endregion

        #region InsertModel

        /// <summary>
        /// Saves a new exercise and all its children in one transaction. The exercise is inserted
        /// and submitted first, so its Id is set before the loops that read model.Ffs.Id. The
        /// method returns that Id after the final commit.
        /// </summary>
        public int InsertModel(FfsModel model)
        {
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // just in case
                model.NewWaterQualityParameter.FfsWqmDetail = null;

                // CCS and PHS details are inserted before the exercise exists, so they are linked
                // through the Ffs reference rather than through an FfsId.
                foreach (var item in model.CcsDetails)
                {
                    item.Ffs = model.Ffs;
                    Insert(item);
                }

                foreach (var item in model.PhsDetails)
                {
                    item.Ffs = model.Ffs;
                    Insert(item);
                }

                // This first SubmitChanges separates the exercise row from every child row below
                // that copies model.Ffs.Id.
                Insert(model.Ffs);
                SubmitChanges();

                // Only checked objectives get a link row; unchecked ones write nothing.
                foreach (var objective in model.Objectives)
                {
                    if (objective.IsChecked)
                    {
                        Insert(new PritavikFfsObjective()
                        {
                            FfsId = model.Ffs.Id,
                            ObjectiveId = objective.Id
                        });
                    }
                }

                // SOP and CMP plans go into the same link table. A plan checked in both lists
                // would get two rows.
                foreach (var responsePlan in model.SopResponsePlans)
                {
                    if (responsePlan.IsChecked)
                    {
                        Insert(new PritavikFfsResponsePlan()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePlanId = responsePlan.Id
                        });
                    }
                }

                foreach (var responsePlan in model.CmpResponsePlans)
                {
                    if (responsePlan.IsChecked)
                    {
                        Insert(new PritavikFfsResponsePlan()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePlanId = responsePlan.Id
                        });
                    }
                }

                // Every alert in the full list is saved, not the selection list. Site
                // characterization and other-detail objects linked to these alerts are not
                // inserted by this loop itself.
                foreach (var item in model.PritavikFfsComponentAlerts)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                // Only a partner whose Id is 3 stores the model's OtherResponsePartner text; every
                // other partner gets a row with no Other text.
                foreach (var responsepartner in model.SelectedResponsePartners)
                {
                    if (responsepartner.Id == 3)
                    {
                        Insert(new PritavikFfsResponsePartner()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePartnerId = responsepartner.Id,
                            ResponsePartnerOther = model.OtherResponsePartner
                        });
                    }
                    else
                    {
                        Insert(new PritavikFfsResponsePartner()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePartnerId = responsepartner.Id,
                        });
                    }
                }

                // The laboratory objects in the model are inserted themselves, after their FfsId
                // is set.
                foreach (var laboratory in model.SelectedLaboratories)
                {
                    laboratory.FfsId = model.Ffs.Id;
                    Insert(laboratory);
                }

                // Contaminant links store only the contaminant Id.
                foreach (var contaminant in model.SelectedContaminants)
                {
                    Insert(new PritavikFfsContaminantClass()
                    {
                        FfsId = model.Ffs.Id,
                        ContaminantId = contaminant.Id
                    });
                }

                // WQM and ESM details are the model's objects, keyed to the exercise just before
                // insert.
                foreach (var item in model.WqmDetails)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                foreach (var item in model.EsmDetails)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                // Exactly one evidence row and one PHS row are written, whether or not their
                // fields were filled in.
                model.SceDetail.FfsId = model.Ffs.Id;
                Insert(model.SceDetail);

                model.FfsPhs.FfsId = model.Ffs.Id;
                Insert(model.FfsPhs);

                // The IsChecked test is applied again, so an entry left in the selected list but
                // unchecked is skipped.
                foreach (var eds in model.SelectedEventDetectionSystems)
                {
                    if (eds.IsChecked)
                    {
                        Insert(new PritavikFfsEventDetectionSystem()
                        {
                            FfsId = model.Ffs.Id,
                            EventDetectionSystemId = eds.Id
                        });
                    }
                }

                // For each team member, the utility participant is the first one with the same
                // ParticipantId and the exercise's UtilityId. The row stores that utility
                // participant's Id and the view model's RoleId. The next four loops do the same
                // for the other role lists.
                foreach (var item in model.TeamParticipants)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.UtilityCompSpecPersonnels)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.UtilityIncCmdSysPersonnels)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.Observers)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.ResponsePartnerAgencies)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                // The second SubmitChanges writes every child row, and only then is the
                // transaction committed.
                SubmitChanges();
                transaction.Commit();

                return model.Ffs.Id;
            }
        }

        #endregion

        #region UpdateModel

        public void UpdateModel(FfsModel model)
        {
            // Replaces the stored children of the loaded exercise. Every child collection
            // reachable from model.Ffs is deleted, the deletes are submitted, and the model's
            // current children are inserted under the same exercise Id. The exercise row itself is
            // neither deleted nor re-inserted here.
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                // just in case
                model.NewWaterQualityParameter.FfsWqmDetail = null;

                // ToList takes a snapshot first, so each loop walks a fixed list while its rows
                // are deleted.
                foreach (var item in model.Ffs.PritavikFfsCcsDetails.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsPhsDetails.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsWqmDetails.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsEsmDetails.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsSceDetails.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsObjectives.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsResponsePlans.ToList())
                {
                    Delete(item);
                }

                // Only alerts whose FfsId is this exercise's Id are deleted, matching the filter
                // CopyPritavikFfsComponentsAlert used when loading.
                foreach (var item in model.Ffs.PritavikFfsComponentAlerts.Where(x => x.FfsId == model.Ffs.Id).ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsResponsePartners.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsLaboratories.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsContaminantClasses.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsPhses.ToList())
                {
                    Delete(item);
                }
                
                foreach (var item in model.Ffs.PritavikFfsEventDetectionSystems.ToList())
                {
                    Delete(item);
                }

                foreach (var item in model.Ffs.PritavikFfsParticipants.ToList())
                {
                    Delete(item);
                }

                // Deletes are submitted before any insert, so stored rows and the new copies are
                // never pending together.
                SubmitChanges();

                // From here the inserts follow InsertModel, with two differences: CCS and PHS
                // details get FfsId directly because the Id is already known, and the evidence and
                // PHS rows are written before the ESM, CCS and PHS detail lists.
                foreach (var objective in model.Objectives)
                {
                    if (objective.IsChecked)
                    {
                        Insert(new PritavikFfsObjective()
                        {
                            FfsId = model.Ffs.Id,
                            ObjectiveId = objective.Id
                        });
                    }
                }

                foreach (var responsePlan in model.SopResponsePlans)
                {
                    if (responsePlan.IsChecked)
                    {
                        Insert(new PritavikFfsResponsePlan()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePlanId = responsePlan.Id
                        });
                    }
                }

                foreach (var responsePlan in model.CmpResponsePlans)
                {
                    if (responsePlan.IsChecked)
                    {
                        Insert(new PritavikFfsResponsePlan()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePlanId = responsePlan.Id
                        });
                    }
                }

                // The full alert list is inserted again, the same list LoadModel linked the site
                // characterization and other-detail copies to.
                foreach (var item in model.PritavikFfsComponentAlerts)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                foreach (var responsepartner in model.SelectedResponsePartners)
                {
                    // As in InsertModel, only partner Id 3 stores the Other text.
                    if (responsepartner.Id == 3)
                    {
                        Insert(new PritavikFfsResponsePartner()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePartnerId = responsepartner.Id,
                            ResponsePartnerOther = model.OtherResponsePartner
                        });
                    }
                    else
                    {
                        Insert(new PritavikFfsResponsePartner()
                        {
                            FfsId = model.Ffs.Id,
                            ResponsePartnerId = responsepartner.Id,
                        });
                    }
                }

                foreach (var laboratory in model.SelectedLaboratories)
                {
                    laboratory.FfsId = model.Ffs.Id;
                    Insert(laboratory);
                }

                foreach (var contaminant in model.SelectedContaminants)
                {
                    Insert(new PritavikFfsContaminantClass()
                    {
                        FfsId = model.Ffs.Id,
                        ContaminantId = contaminant.Id
                    });
                }

                foreach (var item in model.WqmDetails)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                // The single evidence and PHS objects from the model replace the ones deleted
                // above.
                model.SceDetail.FfsId = model.Ffs.Id;
                Insert(model.SceDetail);

                model.FfsPhs.FfsId = model.Ffs.Id;
                Insert(model.FfsPhs);

                foreach (var item in model.EsmDetails)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                foreach (var item in model.CcsDetails)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                foreach (var item in model.PhsDetails)
                {
                    item.FfsId = model.Ffs.Id;
                    Insert(item);
                }

                foreach (var eds in model.SelectedEventDetectionSystems)
                {
                    if (eds.IsChecked)
                    {
                        Insert(new PritavikFfsEventDetectionSystem()
                        {
                            FfsId = model.Ffs.Id,
                            EventDetectionSystemId = eds.Id
                        });
                    }
                }

                // Participant rows are rebuilt from the five role lists, each matched to a utility
                // participant by ParticipantId and the exercise's UtilityId.
                foreach (var item in model.TeamParticipants)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.UtilityCompSpecPersonnels)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.UtilityIncCmdSysPersonnels)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.Observers)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                foreach (var item in model.ResponsePartnerAgencies)
                {
                    var particpant = new PritavikFfsParticipant();
                    particpant.FfsId = model.Ffs.Id;
                    particpant.UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == item.ParticipantId && x.UtilityId == model.Ffs.UtilityId).Id;
                    particpant.RoleId = item.RoleId;
                    Insert(particpant);
                }

                // Everything inserted since the delete submit is written here and committed with
                // the deletes as one transaction.
                SubmitChanges();
                transaction.Commit();
            }
        }

        #endregion

        #region Lookups

        /// <summary>
        /// Fills the reference lists both CreateModel and LoadModel need, keyed by the current
        /// exercise type and utility from the ApplicationModel. LoadModel relies on these lists
        /// being present before it sets IsChecked flags on them.
        /// </summary>
        private void LoadLookups(FfsModel model)
        {
            model.Objectives = GetObjectivesAsTree(ApplicationModel.ExerciseType, 20);
            model.SopResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Sop);
            model.CmpResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Cmp);

            model.UtilityParticipants = GetUtilityParticipants(ApplicationModel.Utility.Id);

            model.PritavikFacilityTypes = GetPritavikFacilityTypes();
            // The component alert lookup holds copies, not the loaded rows.
            model.PritavikComponentAlerts = CopyPritavikComponentAlerts();

            model.ComponentTypes = GetComponentTypes();
            model.IncidentTypes = GetIncidentTypes();
            model.SamplingPoints = GetSamplingPoints();
            model.ResponsePartners = GetResponsePartners();
            model.Laboratories = GetLaboratories();
            model.Contaminants = GetContaminants(ApplicationModel.ExerciseType);

            model.AlarmParameters = GetWqmAlarmParameters();

            model.IntroductionMethods = GetIntroductionMethods(ApplicationModel.ExerciseType);

            model.AlarmTypes = GetAllAlarmTypes(ApplicationModel.ExerciseType);

            // Only FullScale picks the full-scale variants; any other exercise type picks the
            // functional ones. For example, FullScale gives PhsFullScale data stream types,
            // EsmFullScale main alarm types and sub-alarm types for 60, while any other type gives
            // PhsFunctional, EsmFunctional and 73.
            model.PhsDataStreamTypes = GetAllAlarmTypes(ApplicationModel.ExerciseType == ExerciseType.FullScale ? ExerciseType.PhsFullScale : ExerciseType.PhsFunctional);

            model.EsmAlarmTypes = GetMainAlarmTypes(ApplicationModel.ExerciseType == ExerciseType.FullScale ? ExerciseType.EsmFullScale : ExerciseType.EsmFunctional);
            model.EsmIntrusionAlarmTypes = GetSubAlarmTypes(ApplicationModel.ExerciseType == ExerciseType.FullScale ? 60 : 73);

            model.SiteCharacterizations = GetFfsSiteCharacterizations();

            // Role lookups are loaded per role type for the current exercise type, one list for
            // each participant section.
            model.TeamRoles = GetRoles(RoleType.Team, ApplicationModel.ExerciseType);
            model.UtilityCompSpecPersonnelRoles = GetRoles(RoleType.UtilityCompSpecPersonnel, ApplicationModel.ExerciseType);
            model.UtilityIncCmdSysPersonnelRoles = GetRoles(RoleType.UtilityIncCmdSysPersonnel, ApplicationModel.ExerciseType);
            model.ObserverRoles = GetRoles(RoleType.Observer, ApplicationModel.ExerciseType);

            // The selected agency roles start empty. The agency role list is the local, state and
            // federal roles in that order, and Union drops any role already present by the role
            // type's equality.
            model.SelectedResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>();
            model.ResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(
                GetRoles(RoleType.LocalResponsePartnerAgency, ApplicationModel.ExerciseType).Union(
                GetRoles(RoleType.StateResponsePartnerAgency, ApplicationModel.ExerciseType)).Union(
                GetRoles(RoleType.FederalResponsePartnerAgency, ApplicationModel.ExerciseType)));
        }

        /// <summary>
        /// Returns every water quality parameter row, with no filter by exercise type.
        /// </summary>
        public ObservableCollection<PritavikWqmWaterQualityParameter> GetWqmAlarmParameters()
        {
            var uow = (ModelUnitOfWork)UnitOfWork;
            return new ObservableCollection<PritavikWqmWaterQualityParameter>(uow.PritavikWqmWaterQualityParameters);
        }

        /// <summary>
        /// Returns every site characterization evidence row; LoadModel checks one of them from the
        /// stored evidence Id.
        /// </summary>
        public ObservableCollection<PritavikFfsScEvidence> GetFfsSiteCharacterizations()
        {
            var uow = (ModelUnitOfWork)UnitOfWork;
            return new ObservableCollection<PritavikFfsScEvidence>(uow.PritavikFfsScEvidences);
        }

        #endregion

        #region Participants

        /// <summary>
        /// The exercise's participants whose role is of the given type, among the given utility
        /// participants, with the person's details and the role's names.
        /// </summary>
        public ObservableCollection<ParticipantRoleViewModel> GetParticipants(RoleType type, int ffsId, List<PritavikUtilityParticipant> utilityParticipants)
        {
            // Role type names are read once and looked up per row with First. The exercise is read
            // again with Find, and its participant links are filtered by role type. A link whose
            // UtilityParticipantId is not in utilityParticipants is dropped by the join. Results
            // keep the order of the exercise's links.
            var roleTypes = GetRoleTypes();
            return new ObservableCollection<ParticipantRoleViewModel>(
                from ffsParticipant in Find<PritavikFfs, int>(ffsId).PritavikFfsParticipants
                where ffsParticipant.Role.RoleTypeId == (int)type
                join utilityParticipant in utilityParticipants on ffsParticipant.UtilityParticipantId equals utilityParticipant.Id
                select NewParticipantRoleViewModel(utilityParticipant, ffsParticipant.Role, roleTypes.First(x => x.Id == ffsParticipant.Role.RoleTypeId).Name));
        }

        /// <summary>
        /// The role of the given type that the person holds in the exercise, or null.
        /// </summary>
        public PritavikRole GetRole(int roleTypeId, FfsModel model, PritavikParticipant participant)
        {
            // Matches the person through the link's utility participant, so any utility
            // participant row for that person counts, and the first matching link's role is
            // returned.
            return model.Ffs.PritavikFfsParticipants
                .Where(x => x.UtilityParticipant.ParticipantId == participant.Id && x.Role.RoleTypeId == roleTypeId)
                .Select(x => x.Role).FirstOrDefault();
        }

        public bool ExistsExerciseWithTitle(string title)
        {
            // Compares titles by exact equality against every exercise in the table.
            return ((ModelUnitOfWork)UnitOfWork).PritavikFfs.Any(x => x.FfsTitle == title);
        }

        /// <summary>
        /// Removes one participant's role in an exercise. The utility participant is found by
        /// ParticipantId and a link row for this exercise and role. Only the first exercise participant
        /// row with that exercise, role and utility participant is deleted. Both tables are read in
        /// full and filtered in memory.
        /// </summary>
        public void DeleteFfsParticipant(int ffsId, ParticipantRoleViewModel pViewModel)
        {
            // Returning early when no utility participant matches leaves the using block without
            // SubmitChanges or Commit, so nothing is written. A match that yields no link row
            // still submits and commits with nothing deleted.
            var uow = (ModelUnitOfWork)UnitOfWork;
            using (var transaction = UnitOfWork.BeginTransaction())
            {
                var links = uow.PritavikFfsParticipants.ToList();
                var up = uow.PritavikUtilityParticipants.ToList().FirstOrDefault(x => x.ParticipantId == pViewModel.ParticipantId
                    && links.Any(t => t.FfsId == ffsId && t.RoleId == pViewModel.RoleId && t.UtilityParticipantId == x.Id));
                if (up == null)
                {
                    return;
                }
                var delete = uow.PritavikFfsParticipants.ToList().FirstOrDefault(x => x.FfsId == ffsId && x.RoleId == pViewModel.RoleId && x.UtilityParticipantId == up.Id);
                if (delete != null)
                {
                    Delete(delete);
                }

                SubmitChanges();
                transaction.Commit();
            }
        }

        #endregion
    }
}

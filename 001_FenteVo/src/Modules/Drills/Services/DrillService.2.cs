/*
 * Builds and saves the editing model for a drill. PopulateNewModel fills a DrillModel around a
 * newly created PritavikDrill. PopulateExistingModel loads a saved drill, fills the same lookup
 * lists and marks the drill's objectives, response plans and participants as checked or present.
 * InsertModel and UpdateModel read those IsChecked flags and participant collections back into
 * link rows, mapping each participant to a utility participant id through
 * model.UtilityParticipants, so a model must be populated before it is saved.
 * DeleteDrillParticipant removes a single participant link inside its own transaction.
 */
using System.Linq;
using System.Collections.ObjectModel;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed;
using System;


namespace FenteVo.Modules.Drills.Services
{
    public partial class DrillService : ExerciseService, IDrillService
    {
        #region Constructors

        /// <summary>
        /// The unit of work is handed to ExerciseService. The casts to ModelUnitOfWork further down
        /// need it to be that type, or they throw InvalidCastException.
        /// </summary>
        public DrillService(IUnitOfWork unitOfWork) : base(unitOfWork){}
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates a PritavikDrill from the title and utility on ApplicationModel and fills the
        /// lookup lists. Each participant collection starts empty and both not-applicable flags
        /// start false, so nothing is checked or assigned yet.
        /// </summary>
        public void PopulateNewModel(DrillModel model, ExerciseType type)
        {
            model.Drill = new PritavikDrill();
            model.Drill.Title = ApplicationModel.ExerciseTitle;
            model.Drill.ExerciseTypeId = (int)type;
            model.Drill.UtilityId = ApplicationModel.Utility.Id;
            model.Objectives = GetMainObjectives(type);
            model.SopResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Sop);
            model.CmpResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Cmp);
            model.AlarmTypes = GetMainAlarmTypes(type);
            model.FacilityTypes = GetFacilityTypes();
            model.IntroductionMethods = GetIntroductionMethods(type);
            model.TerminationPoints = GetTerminationPoints(type);
            model.HazardConditions = GetHazardConditions();
            model.ResponsePartners = GetResponsePartners();
            model.Contaminats = GetContaminants(type);
            model.Laboratories = GetLaboratories();
            model.SamplingPoints = GetSamplingPoints();
            model.ComponentTypes = GetComponentTypes();
            // Team and player roles are keyed by the drill's ExerciseTypeId, which was just set
            // from type. The agency roles at the end use ApplicationModel.ExerciseType instead.
            model.TeamRoles = GetRoles(RoleType.Team, (ExerciseType)model.Drill.ExerciseTypeId);
            model.PlayerRoles = GetRoles(RoleType.Player, (ExerciseType)model.Drill.ExerciseTypeId);
            model.UtilityParticipants = GetUtilityParticipants(ApplicationModel.Utility.Id);
            model.TeamParticipants = new ObservableCollection<ParticipantRoleViewModel>();
            model.PlayerParticipants = new ObservableCollection<ParticipantRoleViewModel>();
            model.ObserverParticipants = new ObservableCollection<ParticipantRoleViewModel>();
            model.ObserverNA = false;
            model.AreResponseAgencyNotApplicable = false;
            model.RespPartnerAgencyParticipants = new ObservableCollection<ParticipantRoleViewModel>();
            // The local, state and federal agency role lists are merged with Union, which drops
            // roles that compare equal under PritavikRole's equality, and the result is wrapped in
            // one collection.
            model.ResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(GetRoles(RoleType.LocalResponsePartnerAgency, ApplicationModel.ExerciseType).Union(GetRoles(RoleType.StateResponsePartnerAgency, ApplicationModel.ExerciseType)).Union(GetRoles(RoleType.FederalResponsePartnerAgency, ApplicationModel.ExerciseType)));
        }


        /// <summary>
        /// Loads the lookup lists for a saved drill and marks what the drill already uses.
        /// Objectives and response plans get IsChecked set, participants are rebuilt as view
        /// models, and the not-applicable flags are derived from whether any observer or agency
        /// participants exist.
        /// </summary>
        public void PopulateExistingModel(DrillModel model, PritavikDrill drill, ExerciseType type)
        {
            model.Drill = drill;
            model.Objectives = GetMainObjectives(type);

            // The first pass expands the top-level objectives the drill uses. For each saved
            // objective whose match has no ParentId, its sub-objectives are inserted right after
            // it, so they are in the list before the checking pass runs.
            foreach (PritavikDrillObjective drillObjective in drill.PritavikDrillObjectives)
            {
                // Enumerating a ToList snapshot lets the body insert into model.Objectives without
                // changing the sequence the loop is walking.
                foreach (PritavikObjective objective in model.Objectives.ToList())
                {
                    if (objective.Id == drillObjective.ObjectiveId)
                    {
                        if (objective.ParentId == null)
                        {
                            int objectiveIndex = model.Objectives.IndexOf(objective);

                            var subObjectives = GetSubObjectives(objective.Id);

                            foreach (PritavikObjective subobjective in subObjectives)
                            {
                                // Each sub-objective goes in at the same index and pushes the
                                // earlier ones down, so they end up reversed. For parent P at
                                // index 2 and sub-objectives A, B, C, the entries after P read C,
                                // B, A.
                                model.Objectives.Insert(objectiveIndex + 1, subobjective);
                            }
                        }
                    }
                        
                }
                
            }

            // The second pass runs after the expansion, so saved sub-objectives, which only now
            // appear in the list, are also marked checked.
            foreach (PritavikDrillObjective drillObjective in drill.PritavikDrillObjectives)
            {
                foreach (PritavikObjective objective in model.Objectives)
                {
                    if (objective.Id == drillObjective.ObjectiveId)
                    {
                        objective.IsChecked = true;
                    }
                }
            }

            model.SopResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Sop);
            model.CmpResponsePlans = GetResponsePlans(ApplicationModel.Utility.Id, ResponsePlanType.Cmp);
            model.UtilityParticipants = GetUtilityParticipants(ApplicationModel.Utility.Id);

            var drillResponsePlans = drill.PritavikResponsePlans.ToList();

            // A saved plan is checked in whichever of the SOP or CMP lists holds an entry with its
            // Id. Plans found in neither list are ignored.
            foreach (PritavikResponsePlan drillResponsePlan in drillResponsePlans)
            {
                foreach (PritavikResponsePlan responsePlan in model.SopResponsePlans)
                {
                    if (responsePlan.Id == drillResponsePlan.Id)
                    {
                        responsePlan.IsChecked = true;
                    }
                }

                foreach (PritavikResponsePlan responsePlan in model.CmpResponsePlans)
                {
                    if (responsePlan.Id == drillResponsePlan.Id)
                    {
                        responsePlan.IsChecked = true;
                    }
                }
            }

            model.AlarmTypes = GetMainAlarmTypes(type);
            model.FacilityTypes = GetFacilityTypes();
            model.IntroductionMethods = GetIntroductionMethods(type);
            model.TerminationPoints = GetTerminationPoints(type);
            model.HazardConditions = GetHazardConditions();
            model.ResponsePartners = GetResponsePartners();
            model.Contaminats = GetContaminants(type);
            model.Laboratories = GetLaboratories();
            model.SamplingPoints = GetSamplingPoints();
            model.ComponentTypes = GetComponentTypes();
            model.TeamRoles = GetRoles(RoleType.Team, (ExerciseType)model.Drill.ExerciseTypeId);
            model.PlayerRoles = GetRoles(RoleType.Player, (ExerciseType)model.Drill.ExerciseTypeId);
            model.ResponsePartnerAgencyRoles = new ObservableCollection<PritavikRole>(GetRoles(RoleType.LocalResponsePartnerAgency, ApplicationModel.ExerciseType).Union(GetRoles(RoleType.StateResponsePartnerAgency, ApplicationModel.ExerciseType)).Union(GetRoles(RoleType.FederalResponsePartnerAgency, ApplicationModel.ExerciseType)));
            // Each participant list is queried against the utility participants loaded above and
            // then copied. The model therefore holds its own view model instances rather than the
            // ones the query built.
            model.TeamParticipants = CopyParticipants(GetParticipants(RoleType.Team, drill.Id, model.UtilityParticipants.ToList()));
            model.PlayerParticipants = CopyParticipants(GetParticipants(RoleType.Player, drill.Id, model.UtilityParticipants.ToList()));
            model.ObserverParticipants = CopyParticipants(GetParticipants(RoleType.Observer, drill.Id, model.UtilityParticipants.ToList()));
            
            // With no observers, the observer section starts as not applicable. With one or more,
            // ObserverNA keeps whatever value the model already had.
            if (model.ObserverParticipants.Count() == 0)
            {
                model.ObserverNA = true;
            }

            // The local, state and federal agency participants are each queried and copied, then
            // merged with Union into one collection. AreResponseAgencyNotApplicable is true
            // exactly when that merged collection is empty.
            model.RespPartnerAgencyParticipants = new ObservableCollection<ParticipantRoleViewModel>(CopyParticipants(GetParticipants(RoleType.LocalResponsePartnerAgency, drill.Id, model.UtilityParticipants.ToList())).Union(CopyParticipants(GetParticipants(RoleType.StateResponsePartnerAgency, drill.Id, model.UtilityParticipants.ToList()))).Union(CopyParticipants(GetParticipants(RoleType.FederalResponsePartnerAgency, drill.Id, model.UtilityParticipants.ToList()))));
            model.AreResponseAgencyNotApplicable = model.RespPartnerAgencyParticipants.Count == 0;
            // This call runs last because it takes the player participants assigned above.
            model.SetRolesEnabledDisabled(model.PlayerParticipants);
        }


        /// <summary>
        /// The drill's participants whose role is of the given type, among the given utility
        /// participants, with the person's details and the role's names.
        /// </summary>
        private ObservableCollection<ParticipantRoleViewModel> GetParticipants(RoleType type, int drillId, System.Collections.Generic.List<PritavikUtilityParticipant> utilityParticipants)
        {
            // Role type names are loaded once and looked up per participant. First throws
            // InvalidOperationException if a role's RoleTypeId has no entry. The join drops drill
            // participants whose UtilityParticipantId is not in the supplied list.
            var roleTypes = GetRoleTypes();
            return new ObservableCollection<ParticipantRoleViewModel>(
                from drillParticipant in Find<PritavikDrill, int>(drillId).PritavikDrillParticipants
                where drillParticipant.Role.RoleTypeId == (int)type
                join utilityParticipant in utilityParticipants on drillParticipant.UtilityParticipantId equals utilityParticipant.Id
                select NewParticipantRoleViewModel(utilityParticipant, drillParticipant.Role, roleTypes.First(x => x.Id == drillParticipant.Role.RoleTypeId).Name));
        }

        /// <summary>
        /// Builds a new collection of new view models, copying the name, title, division, address,
        /// contact, alternate flag and role fields one by one. Any property not listed here is left
        /// at its default in the copy. An empty input gives an empty collection.
        /// </summary>
        protected ObservableCollection<ParticipantRoleViewModel> CopyParticipants(ObservableCollection<ParticipantRoleViewModel> participants)
        {
            ObservableCollection<ParticipantRoleViewModel> newParticipants = new ObservableCollection<ParticipantRoleViewModel>();

            foreach (ParticipantRoleViewModel participant in participants)
            {
                ParticipantRoleViewModel newParticipant = new ParticipantRoleViewModel();
                newParticipant.FirstName = participant.FirstName;
                newParticipant.LastName = participant.LastName;
                newParticipant.Title = participant.Title;
                newParticipant.UtilityDivision = participant.UtilityDivision;
                newParticipant.Address1 = participant.Address1;
                newParticipant.Address2 = participant.Address2;
                newParticipant.City = participant.City;
                newParticipant.State = participant.State;
                newParticipant.Zip = participant.Zip;
                newParticipant.OfficePhone = participant.OfficePhone;
                newParticipant.CellPhone = participant.CellPhone;
                newParticipant.Email = participant.Email;
                newParticipant.Fax = participant.Fax;
                newParticipant.IsAlternate = participant.IsAlternate;
                newParticipant.ParticipantId = participant.ParticipantId;
                newParticipant.RoleId = participant.RoleId;
                newParticipant.RoleName = participant.RoleName;
                newParticipant.RoleTypeName = participant.RoleTypeName;

                newParticipants.Add(newParticipant);
            }

            return newParticipants;
        }


        /// <summary>
        /// Writes link rows for the drill, keyed by model.Drill.Id, so that id must already be
        /// assigned. It adds one objective row per checked objective, one plan row per checked SOP
        /// or CMP plan, and one participant row per entry in the four participant collections. A
        /// single SubmitChanges sends them all.
        /// </summary>
        public void InsertModel(DrillModel model)
        {
            // Save objectives

            foreach (PritavikObjective objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    this.Insert(new PritavikDrillObjective { DrillId = model.Drill.Id, ObjectiveId = objective.Id });
                }
            }

            // Save response plans

            foreach (PritavikResponsePlan responsePlan in model.SopResponsePlans)
            {
                if (responsePlan.IsChecked)
                {
                    this.Insert(new PritavikDrillResponsePlan { DrillId = model.Drill.Id, ResponsePlanId = responsePlan.Id });
                }
            }

            foreach (PritavikResponsePlan responsePlan in model.CmpResponsePlans)
            {
                if (responsePlan.IsChecked)
                {
                    this.Insert(new PritavikDrillResponsePlan { DrillId = model.Drill.Id, ResponsePlanId = responsePlan.Id });
                }
            }

            // Save team participants
            foreach (ParticipantRoleViewModel tp in model.TeamParticipants)
            {
                // The utility participant is matched by ParticipantId within the drill's utility.
                // If none matches, FirstOrDefault returns null and reading its Id throws
                // NullReferenceException before SubmitChanges is reached.
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == tp.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = tp.RoleId });
            }

            // Save observer participants
            foreach (ParticipantRoleViewModel op in model.ObserverParticipants)
            {
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == op.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = op.RoleId });
            }

            // Save player participants
            foreach (ParticipantRoleViewModel pp in model.PlayerParticipants)
            {
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == pp.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = pp.RoleId });
            }

            // Save response agency participants
            foreach (ParticipantRoleViewModel rap in model.RespPartnerAgencyParticipants)
            {
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == rap.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = rap.RoleId });
            }

            // Submit changes
            SubmitChanges();
        }


        /// <summary>
        /// Replaces rather than diffs: every existing objective, response plan and participant link
        /// of the drill is deleted, then rebuilt from the model's current flags and participant
        /// lists. Unchecked or removed selections therefore disappear, and kept ones are written
        /// again as new rows.
        /// </summary>
        public void UpdateModel(DrillModel model)
        {
            // Delete objectives
            foreach (PritavikDrillObjective drillObjective in model.Drill.PritavikDrillObjectives.ToList())
            {
                // Each loop iterates a ToList copy, so it does not walk a collection while its
                // entities are being deleted.
                Delete(drillObjective);
            }

            // Delete response plans
            foreach (PritavikDrillResponsePlan drillResponsePlan in model.Drill.PritavikDrillResponsePlans.ToList())
            {
                Delete(drillResponsePlan);
            }

            // Delete participants
            foreach (PritavikDrillParticipant drillParticipant in model.Drill.PritavikDrillParticipants.ToList())
            {
                Delete(drillParticipant);
            }

            // The deletions are submitted on their own before the re-inserts. The method opens no
            // transaction: each drill service calls it inside its own, which takes the deletions
            // back if a re-insert fails.
            SubmitChanges();

            // Save objectives
            foreach (PritavikObjective objective in model.Objectives)
            {
                if (objective.IsChecked)
                {
                    this.Insert(new PritavikDrillObjective { DrillId = model.Drill.Id, ObjectiveId = objective.Id });
                }
            }

            // Save response plans
            foreach (PritavikResponsePlan responsePlan in model.SopResponsePlans)
            {
                if (responsePlan.IsChecked)
                {
                    this.Insert(new PritavikDrillResponsePlan { DrillId = model.Drill.Id, ResponsePlanId = responsePlan.Id });
                }
            }

            foreach (PritavikResponsePlan responsePlan in model.CmpResponsePlans)
            {
                if (responsePlan.IsChecked)
                {
                    this.Insert(new PritavikDrillResponsePlan { DrillId = model.Drill.Id, ResponsePlanId = responsePlan.Id });
                }
            }

            // Save team participants
            foreach (ParticipantRoleViewModel tpViewModel in model.TeamParticipants)
            {
                // This uses the same lookup as InsertModel. Here a participant with no matching
                // utility participant throws only after the deletions have already been submitted.
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == tpViewModel.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = tpViewModel.RoleId });
            }

            // Save observer participants
            foreach (ParticipantRoleViewModel opViewModel in model.ObserverParticipants)
            {
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == opViewModel.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = opViewModel.RoleId });
            }

            // Save player participants
            foreach (ParticipantRoleViewModel ppViewModel in model.PlayerParticipants)
            {
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == ppViewModel.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = ppViewModel.RoleId });
            }

            // Save response agency participants
            foreach (ParticipantRoleViewModel rapViewModel in model.RespPartnerAgencyParticipants)
            {
                this.Insert(new PritavikDrillParticipant { DrillId = model.Drill.Id, UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(x => x.ParticipantId == rapViewModel.ParticipantId && x.UtilityId == model.Drill.UtilityId).Id, RoleId = rapViewModel.RoleId });
            }

            // Submit changes
            SubmitChanges();
        }

        /// <summary>
        /// Whether a drill already has this title.
        /// </summary>
        public bool ExistsExerciseWithTitle(string title)
        {
            // Checks every drill in the unit of work, not only those of the current utility, and
            // needs an exact title match.
            return ((ModelUnitOfWork)UnitOfWork).PritavikDrills.Any(x => x.Title == title);
        }

        /// <summary>
        /// Removes the one link row that ties this drill and the view model's role to the view
        /// model's participant. Rows for the same participant under other roles or drills stay.
        /// </summary>
        public void DeleteDrillParticipant(int drillId, ParticipantRoleViewModel pViewModel)
        {
            ModelUnitOfWork unitOfWork = (ModelUnitOfWork)this.UnitOfWork;
            System.Data.IDbTransaction transaction = this.UnitOfWork.BeginTransaction();

            try
            {
                // All utility participants are loaded and the one with this ParticipantId that has
                // a link row for this drill and role is taken.
                var links = unitOfWork.PritavikDrillParticipants.ToList();
                var up = unitOfWork.PritavikUtilityParticipants.ToList().FirstOrDefault(x => x.ParticipantId == pViewModel.ParticipantId
                    && links.Any(t => t.DrillId == drillId && t.RoleId == pViewModel.RoleId && t.UtilityParticipantId == x.Id));

                // No matching utility participant means there is nothing to delete. Returning here
                // skips Commit, but the finally block still disposes the transaction.
                if (up == null) { return; }

                // The link row is looked up again by drill, role and the resolved utility
                // participant id, and only the first match is deleted.
                var s = unitOfWork.PritavikDrillParticipants.ToList().FirstOrDefault(x => x.DrillId == drillId && x.RoleId == pViewModel.RoleId && x.UtilityParticipantId == up.Id);

                if (s != null)
                {
                    Delete(s);
                }

                // SubmitChanges runs before Commit so the delete is sent inside the transaction
                // that Commit then ends.
                SubmitChanges();
                transaction.Commit();
            }
            finally
            {
                // Dispose runs on every path, including the early return and any exception, so the
                // transaction is not left open.
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
        
        #endregion
    }
}

/*
 * Serves roles, objectives, alarm types, plans, participants and lookup tables to the exercise
 * screens, and saves edits to roles and participants. Every query goes through the unit of work
 * held by Repository, cast to ModelUnitOfWork, and results are wrapped in a new
 * ObservableCollection, so each call returns a snapshot that later database changes do not update.
 * Writes change tracked entities and then call SubmitChanges, which saves everything pending in
 * that unit of work, not only the entity just edited. GetObjectivesAsTree calls GetMainObjectives
 * and then GetSubObjectives recursively to turn parent-child objectives into an indented flat
 * list.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using FenteVo.Source.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Shared.Services
{
    public partial class ExerciseService : Repository, IExerciseService
    {
        /// <summary>
        /// Hands the unit of work to Repository; if it is not a ModelUnitOfWork, each cast in this
        /// class throws InvalidCastException.
        /// </summary>
        public ExerciseService(Mindscape.LightSpeed.IUnitOfWork unitOfWork)
            : base(unitOfWork)
        {
        }

        public PritavikRole GetRoleById(int roleId)
        {
            return ((ModelUnitOfWork)this.UnitOfWork).FindById<PritavikRole>(roleId);
        }

        /// <summary>
        /// Replaces a role's responsibilities for the exercise types found on the incoming role. The
        /// stored ones of those types are deleted and saved first,
        /// then rebuilt from the incoming role and saved again. If the second save fails, the old
        /// responsibilities are already gone. A role id that matches nothing leaves entity null and
        /// throws.
        /// </summary>
        public void UpdateRole(PritavikRole role)
        {
            // The stored role is the one changed; the incoming role and its responsibilities are
            // only read.
            var entity = ((ModelUnitOfWork)this.UnitOfWork).FindById<PritavikRole>(role.Id);

            // Only exercise types present on the incoming role are touched: stored types 1 and 2
            // with incoming type 2 only keeps the type 1 rows and replaces the type 2 rows. An
            // incoming role with no responsibilities deletes nothing and adds nothing.
            var incomingTypeIds = role.PritavikRoleExerciseResponsibilities.Select(x => x.ExerciseTypeId).ToList();

            // ToList copies the matches first, so the loop does not enumerate the live association
            // while rows are removed through the unit of work.
            foreach (var exerRole in entity.PritavikRoleExerciseResponsibilities.Where(x => incomingTypeIds.Contains(x.ExerciseTypeId)).ToList())
            {
                this.Delete(exerRole);
            }

            SubmitChanges();

            // Only the name is taken from the incoming role; the stored RoleTypeId stays as it is.
            entity.RoleName = role.RoleName;

            foreach (var exerRole in role.PritavikRoleExerciseResponsibilities)
            {
                // New entities are built instead of reusing the incoming ones, so no incoming Id
                // is copied; RoleId is copied as it stands on the incoming item.
                var ent = new PritavikRoleExerciseResponsibility { RoleId = exerRole.RoleId, Responsibility = exerRole.Responsibility, ExerciseTypeId = exerRole.ExerciseTypeId };
                entity.PritavikRoleExerciseResponsibilities.Add(ent);
            }

            SubmitChanges();
        }

        /// <summary>
        /// The view model of a person (a utility participant) holding a role in an exercise.
        /// </summary>
        protected static ParticipantRoleViewModel NewParticipantRoleViewModel(PritavikUtilityParticipant utilityParticipant, PritavikRole role, string roleTypeName)
        {
            // utilityParticipant.Participant must be loaded and not null; the role supplies only
            // Id and RoleName, and roleTypeName is taken as passed.
            var p = utilityParticipant.Participant;
            return new ParticipantRoleViewModel
            {
                ParticipantId = p.Id, RoleId = role.Id, RoleName = role.RoleName, RoleTypeName = roleTypeName, UtilityId = utilityParticipant.UtilityId,
                FirstName = p.FirstName, LastName = p.LastName, Title = p.Title, AgencyName = p.AgencyName, Address1 = p.Address1, Address2 = p.Address2,
                City = p.City, State = p.State, Zip = p.Zip, UtilityDivision = p.UtilityDivision, OfficePhone = p.OfficePhone, CellPhone = p.CellPhone,
                Email = p.Email, Fax = p.Fax, IsAlternate = p.IsAlternate
            };
        }

        public void UpdateParticipant(ParticipantRoleViewModel viewModel)
        {
            // FirstOrDefault gives null when no participant has the id, and the first assignment
            // below then throws NullReferenceException. Every contact field is overwritten, so
            // blank fields in the view model blank the stored ones.
            var participant = ((ModelUnitOfWork)this.UnitOfWork).Find<PritavikParticipant>().FirstOrDefault(x => x.Id == viewModel.ParticipantId);

            participant.FirstName = viewModel.FirstName;
            participant.LastName = viewModel.LastName;
            participant.Title = viewModel.Title;
            participant.AgencyName = viewModel.AgencyName;
            participant.Address1 = viewModel.Address1;
            participant.Address2 = viewModel.Address2;
            participant.City = viewModel.City;
            participant.State = viewModel.State;
            participant.Zip = viewModel.Zip;
            participant.UtilityDivision = viewModel.UtilityDivision;
            participant.OfficePhone = viewModel.OfficePhone;
            participant.CellPhone = viewModel.CellPhone;
            participant.Email = viewModel.Email;
            participant.Fax = viewModel.Fax;
            participant.IsAlternate = viewModel.IsAlternate;

            SubmitChanges();
        }

        /// <summary>
        /// Lookup getters like this one load the whole table into a new collection on each call,
        /// unfiltered and in the order the store returns.
        /// </summary>
        public ObservableCollection<PritavikRoleType> GetRoleTypes()
        {
            return new ObservableCollection<PritavikRoleType>(((ModelUnitOfWork)this.UnitOfWork).PritavikRoleTypes);
        }

        /// <summary>
        /// Flattens the type's objectives into one depth-first list in which each main objective is
        /// followed by its whole subtree before the next main one. levelMultiplier turns depth into
        /// indentation: with 20, a main A whose sub A1 has its own sub A1a, followed by main B,
        /// gives A 0, A1 20, A1a 40, B 0.
        /// </summary>
        public ObservableCollection<PritavikObjective> GetObjectivesAsTree(ExerciseType type, uint levelMultiplier = 20)
        {
            var objs = new ObservableCollection<PritavikObjective>();
            var levelObjs = GetMainObjectives(type);
            this.BuildObjectivesTree(objs, levelObjs, 0, levelMultiplier);

            return objs;
        }

        private void BuildObjectivesTree(ObservableCollection<PritavikObjective> objs, ObservableCollection<PritavikObjective> levelObjs, uint level, uint levelMultiplier)
        {
            foreach (var obj in levelObjs)
            {
                // A uint product of depth and multiplier; a multiplier of 0 puts every objective
                // at level 0.
                obj.Level = level * levelMultiplier;
                // Every node starts with its children folded, and only main objectives start
                // visible; sub objectives stay hidden until their parent is unfolded.
                obj.AreChildrenCollapsed = true;

                if (obj.IsMain)
                {
                    // main objectives should always be shown
                    obj.IsCollapsed = false;
                }
                else
                {
                    obj.IsCollapsed = true;
                }

                // Added before recursing, so a parent always comes before its children in objs.
                objs.Add(obj);

                // One query per objective, so a tree costs one query for the main list plus one
                // for each objective in it.
                ObservableCollection<PritavikObjective> subObjs = GetSubObjectives(obj.Id);

                if (subObjs.Count > 0)
                {
                    // this objective has sub objectives, and thus should be marked as a parent
                    obj.IsParent = true;
                    this.BuildObjectivesTree(objs, subObjs, level + 1, levelMultiplier);
                }
                else
                {
                    obj.IsParent = false;
                }

                // IsChild follows IsMain, not depth: any objective not flagged IsMain counts as a
                // child.
                obj.IsChild = (obj.IsMain) ? false : true;
            }
        }

        /// <summary>
        /// Returns the same table as GetFacilityTypes, as a separate collection.
        /// </summary>
        public ObservableCollection<PritavikFacilityType> GetPritavikFacilityTypes()
        {
            return new ObservableCollection<PritavikFacilityType>(((ModelUnitOfWork)this.UnitOfWork).PritavikFacilityTypes);
        }


        public ObservableCollection<PritavikFacilityType> GetFacilityTypes()
        {
            return new ObservableCollection<PritavikFacilityType>(((ModelUnitOfWork)this.UnitOfWork).PritavikFacilityTypes);
        }

        public ObservableCollection<PritavikHazardCondition> GetHazardConditions()
        {
            return new ObservableCollection<PritavikHazardCondition>(((ModelUnitOfWork)this.UnitOfWork).PritavikHazardConditions);
        }

        public ObservableCollection<PritavikResponsePartner> GetResponsePartners()
        {
            return new ObservableCollection<PritavikResponsePartner>(((ModelUnitOfWork)this.UnitOfWork).PritavikResponsePartners);
        }

        public ObservableCollection<PritavikLaboratory> GetLaboratories()
        {
            return new ObservableCollection<PritavikLaboratory>(((ModelUnitOfWork)this.UnitOfWork).PritavikLaboratories);
        }

        public ObservableCollection<PritavikSamplingPoint> GetSamplingPoints()
        {
            return new ObservableCollection<PritavikSamplingPoint>(((ModelUnitOfWork)this.UnitOfWork).PritavikSamplingPoints);
        }

        public ObservableCollection<PritavikComponentType> GetComponentTypes()
        {
            return new ObservableCollection<PritavikComponentType>(((ModelUnitOfWork)this.UnitOfWork).PritavikComponentTypes);
        }

        public ObservableCollection<PritavikAestheticQuality> GetAestheticQualities()
        {
            return new ObservableCollection<PritavikAestheticQuality>(((ModelUnitOfWork)this.UnitOfWork).PritavikAestheticQualities);
        }

        public ObservableCollection<PritavikIncidentType> GetIncidentTypes()
        {
            return new ObservableCollection<PritavikIncidentType>(((ModelUnitOfWork)this.UnitOfWork).PritavikIncidentTypes);
        }

        public ObservableCollection<PritavikAlarmParameter> GetAlarmParameters()
        {
            return new ObservableCollection<PritavikAlarmParameter>(((ModelUnitOfWork)this.UnitOfWork).PritavikAlarmParameters);
        }

        public ObservableCollection<PritavikPhsEventDetectionSystem> GetEventDetectionSystems()
        {
            return new ObservableCollection<PritavikPhsEventDetectionSystem>(((ModelUnitOfWork)this.UnitOfWork).PritavikPhsEventDetectionSystems);
        }

        public ObservableCollection<PritavikPhsTtxEventDetectionSystem> GetTtxEventDetectionSystems()
        {
            return new ObservableCollection<PritavikPhsTtxEventDetectionSystem>(((ModelUnitOfWork)this.UnitOfWork).PritavikPhsTtxEventDetectionSystems);
        }

        /// <summary>
        /// A role belongs to an exercise type through its responsibilities for that type.
        /// </summary>
        public ObservableCollection<PritavikRole> GetRoles(RoleType type, ExerciseType exerciseType)
        {
            // Ids of roles with any responsibility of this type; ToList fixes them so the second
            // query filters against a list. A role with several such responsibilities still
            // appears once, because the roles table is filtered, not joined.
            var roleIds = ((ModelUnitOfWork)this.UnitOfWork).PritavikRoleExerciseResponsibilities.Where(x => x.ExerciseTypeId == (int)exerciseType).Select(x => x.RoleId).ToList();
            return new ObservableCollection<PritavikRole>(((ModelUnitOfWork)this.UnitOfWork).PritavikRoles.Where(x => x.RoleTypeId == (int)type && roleIds.Contains(x.Id)));
        }

        /// <summary>
        /// One line per responsibility, in Id order, the order AddRoleModel shows them in.
        /// </summary>
        public string GetRoleResponsibilities(ExerciseType exerciseType, Role role)
        {
            // No match yields an empty string. Responsibilities with Id 7 "Call lab" and Id 4
            // "Notify" come out as "Notify", a newline, then "Call lab".
            return string.Join("\n", ((ModelUnitOfWork)this.UnitOfWork).PritavikRoleExerciseResponsibilities
                .Where(x => x.RoleId == (int)role && x.ExerciseTypeId == (int)exerciseType).OrderBy(x => x.Id).Select(x => x.Responsibility));
        }

        public ObservableCollection<PritavikObjective> GetObjectives(ExerciseType type)
        {
            // Main and sub objectives together, sorted by OrderId alone, so this flat order is not
            // a tree order; GetObjectivesAsTree gives that.
            return new ObservableCollection<PritavikObjective>(((ModelUnitOfWork)this.UnitOfWork).PritavikObjectives.Where(x => x.ExerciseTypeId == (int)type).OrderBy(x => x.OrderId));
        }

        public ObservableCollection<PritavikObjective> GetMainObjectives(ExerciseType type)
        {
            // A null ParentId marks a main objective.
            return new ObservableCollection<PritavikObjective>(((ModelUnitOfWork)this.UnitOfWork).PritavikObjectives.Where(x => x.ExerciseTypeId == (int)type && x.ParentId == null).OrderBy(x => x.OrderId));
        }

        public ObservableCollection<PritavikObjective> GetSubObjectives(int parentId)
        {
            // Not filtered by exercise type: the parent's id alone selects the children.
            return new ObservableCollection<PritavikObjective>(((ModelUnitOfWork)this.UnitOfWork).PritavikObjectives.Where(x => x.ParentId == parentId).OrderBy(x => x.OrderId));
        }

        /// <summary>
        /// The first main objective by OrderId, or null when the type has none.
        /// </summary>
        public PritavikObjective GetFirstObjective(ExerciseType type)
        {
            return GetMainObjectives(type).FirstOrDefault();
        }

        /// <summary>
        /// The plans of the given type that the utility has chosen on its response plan screen.
        /// </summary>
        public ObservableCollection<PritavikResponsePlan> GetResponsePlans(int utilityId, ResponsePlanType type)
        {
            // The chosen plan ids are fixed with ToList and then used as a Contains filter; the
            // results follow OrderId.
            var planIds = ((ModelUnitOfWork)this.UnitOfWork).PritavikUtilityResponsePlans.Where(x => x.UtilityId == utilityId).Select(x => x.ResponsePlanId).ToList();
            return new ObservableCollection<PritavikResponsePlan>(((ModelUnitOfWork)this.UnitOfWork).PritavikResponsePlans
                .Where(x => x.ResponsePlanTypeId == (int)type && planIds.Contains(x.Id)).OrderBy(x => x.OrderId));
        }

        public ObservableCollection<PritavikAlarmType> GetAllAlarmTypes(ExerciseType type)
        {
            // Alarm types use the same ParentId scheme as objectives but come back unordered.
            return new ObservableCollection<PritavikAlarmType>(((ModelUnitOfWork)this.UnitOfWork).PritavikAlarmTypes.Where(x => x.ExerciseTypeId == (int)type));
        }

        public ObservableCollection<PritavikAlarmType> GetMainAlarmTypes(ExerciseType type)
        {
            return new ObservableCollection<PritavikAlarmType>(((ModelUnitOfWork)this.UnitOfWork).PritavikAlarmTypes.Where(x => x.ExerciseTypeId == (int)type && x.ParentId == null));
        }

        public ObservableCollection<PritavikAlarmType> GetSubAlarmTypes(int parentId)
        {
            // As with GetSubObjectives, children are matched by ParentId alone, without the
            // exercise type.
            return new ObservableCollection<PritavikAlarmType>(((ModelUnitOfWork)this.UnitOfWork).PritavikAlarmTypes.Where(x => x.ParentId == parentId));
        }

        public ObservableCollection<PritavikIntroductionMethod> GetIntroductionMethods(ExerciseType type)
        {
            return new ObservableCollection<PritavikIntroductionMethod>(((ModelUnitOfWork)this.UnitOfWork).PritavikIntroductionMethods.Where(x => x.ExerciseTypeId == (int)type));
        }

        public ObservableCollection<PritavikTerminationPoint> GetTerminationPoints(ExerciseType type)
        {
            return new ObservableCollection<PritavikTerminationPoint>(((ModelUnitOfWork)this.UnitOfWork).PritavikTerminationPoints.Where(x => x.ExerciseTypeId == (int)type));
        }

        public ObservableCollection<PritavikContaminant> GetContaminants(ExerciseType type)
        {
            return new ObservableCollection<PritavikContaminant>(((ModelUnitOfWork)this.UnitOfWork).PritavikContaminants.Where(x => x.ExerciseTypeId == (int)type));
        }

        public ObservableCollection<PritavikUtilityParticipant> GetUtilityParticipants(int utilityId)
        {
            // Each item links a participant to the utility; NewParticipantRoleViewModel reads its
            // Participant and UtilityId.
            return new ObservableCollection<PritavikUtilityParticipant>(((ModelUnitOfWork)this.UnitOfWork).PritavikUtilityParticipants.Where(x => x.UtilityId == utilityId));
        }

        public PritavikRole GetRole(ParticipantRoleViewModel pViewModel)
        {
            return ((ModelUnitOfWork)this.UnitOfWork).FindById<PritavikRole>(pViewModel.RoleId);
        }

        /// <summary>
        /// True when a participant of any saved drill, FFS, TTX, seminar or workshop has the role.
        /// </summary>
        public bool FindUsedRole(PritavikRole role)
        {
            var context = (ModelUnitOfWork)this.UnitOfWork;
            // The || chain stops at the first participant table that holds a match, so later
            // tables are not queried.
            return context.PritavikDrillParticipants.Any(x => x.RoleId == role.Id) || context.PritavikFfsParticipants.Any(x => x.RoleId == role.Id)
                || context.PritavikTtxParticipants.Any(x => x.RoleId == role.Id) || context.PritavikSwParticipants.Any(x => x.RoleId == role.Id);
        }

        /// <summary>
        /// Builds detached copies of the roles that keep the original Id values but keep only
        /// responsibilities of exerciseTypeId: a role with responsibilities for types 1 and 3,
        /// copied with 3, holds only the type 3 ones. A role with none of that type is still copied
        /// with an empty list. The copies are not added to the unit of work here.
        /// </summary>
        public ObservableCollection<PritavikRole> CopyRoles(List<PritavikRole> roles, int exerciseTypeId)
        {
            var newRoles = new ObservableCollection<PritavikRole>();

            foreach (var role in roles)
            {
                var newRole = new PritavikRole()
                {
                    Id = role.Id,
                    RoleName = role.RoleName,
                    RoleTypeId = role.RoleTypeId
                };

                foreach (var responsibility in role.PritavikRoleExerciseResponsibilities.Where(x => x.ExerciseTypeId == exerciseTypeId))
                {
                    var newResp = new PritavikRoleExerciseResponsibility()
                    {
                        Id = responsibility.Id,
                        RoleId = responsibility.RoleId,
                        ExerciseTypeId = responsibility.ExerciseTypeId,
                        Responsibility = responsibility.Responsibility
                    };

                    newRole.PritavikRoleExerciseResponsibilities.Add(newResp);
                }

                newRoles.Add(newRole);
            }

            return newRoles;
        }
    }
}

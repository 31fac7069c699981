/*
 * Shared repository contract for the exercise modules: lookup lists, mostly filtered by
 * ExerciseType and returned as observable collections for binding, plus participant and role reads
 * and writes. Hierarchical lists come in pairs, first the main items and then the children by
 * parent id, as with objectives and alarm types.
 */
using System.Collections.ObjectModel;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Shared.Services
{
    public interface IExerciseService : IRepository
    {
        ObservableCollection<PritavikRoleType> GetRoleTypes();
        ObservableCollection<PritavikRole> GetRoles(RoleType type, ExerciseType exerciseType);
        string GetRoleResponsibilities(ExerciseType exerciseType, Role Role);
        ObservableCollection<PritavikObjective> GetObjectives(ExerciseType type);
        /// <summary>
        /// Returns objectives arranged as a tree; levelMutiplier defaults to 20 when omitted and,
        /// being a uint, cannot be negative.
        /// </summary>
        ObservableCollection<PritavikObjective> GetObjectivesAsTree(ExerciseType type, uint levelMutiplier = 20);
        /// <summary>
        /// GetMainObjectives and GetSubObjectives split one hierarchy: fetch the top level, then
        /// pass a parent's id as parentId to get its children.
        /// </summary>
        ObservableCollection<PritavikObjective> GetMainObjectives(ExerciseType type);
        ObservableCollection<PritavikObjective> GetSubObjectives(int parentId);
        PritavikObjective GetFirstObjective(ExerciseType type);
        ObservableCollection<PritavikResponsePlan> GetResponsePlans(int utilityId, ResponsePlanType type);
        ObservableCollection<PritavikAlarmType> GetAllAlarmTypes(ExerciseType type);
        /// <summary>
        /// Alarm types follow the same main-then-sub pattern as objectives.
        /// </summary>
        ObservableCollection<PritavikAlarmType> GetMainAlarmTypes(ExerciseType type);
        ObservableCollection<PritavikAlarmType> GetSubAlarmTypes(int parentId);
        ObservableCollection<PritavikFacilityType> GetFacilityTypes();
        ObservableCollection<PritavikIntroductionMethod> GetIntroductionMethods(ExerciseType type);
        ObservableCollection<PritavikTerminationPoint> GetTerminationPoints(ExerciseType type);
        ObservableCollection<PritavikHazardCondition> GetHazardConditions();
        ObservableCollection<PritavikResponsePartner> GetResponsePartners();
        ObservableCollection<PritavikContaminant> GetContaminants(ExerciseType type);
        ObservableCollection<PritavikLaboratory> GetLaboratories();
        ObservableCollection<PritavikSamplingPoint> GetSamplingPoints();
        ObservableCollection<PritavikComponentType> GetComponentTypes();
        ObservableCollection<PritavikAestheticQuality> GetAestheticQualities();
        ObservableCollection<PritavikIncidentType> GetIncidentTypes();
        ObservableCollection<PritavikAlarmParameter> GetAlarmParameters();
        ObservableCollection<PritavikPhsEventDetectionSystem> GetEventDetectionSystems();
        ObservableCollection<PritavikPhsTtxEventDetectionSystem> GetTtxEventDetectionSystems();
        /// <summary>
        /// Lists the participants of one utility; the module GetParticipants calls take a List of
        /// this item type, so callers convert from the collection.
        /// </summary>
        ObservableCollection<PritavikUtilityParticipant> GetUtilityParticipants(int utilityId);
        void UpdateParticipant(ParticipantRoleViewModel viewModel);
        void UpdateRole(PritavikRole role);
        PritavikRole GetRole(ParticipantRoleViewModel pViewModel);
        /// <summary>
        /// Returns whether the role is in use, so callers can check this before changing or
        /// removing a role.
        /// </summary>
        bool FindUsedRole(PritavikRole role);
        PritavikRole GetRoleById(int roleId);
    }
}

using System.Linq;
using Mindscape.LightSpeed;
using Mindscape.LightSpeed.Linq;
using System.CodeDom.Compiler;
#pragma warning disable 1591

namespace FenteVo.Source.Models 
{
	[GeneratedCode("LightSpeedModelGenerator", "1.0.0.0")]
	public class ModelUnitOfWork : UnitOfWork
	{
		private static int instanceCount;

		public IQueryable<PritavikAestheticQuality> PritavikAestheticQualities { get { return this.Query<PritavikAestheticQuality>(); } }

		public IQueryable<PritavikWqmWaterQualityParameter> PritavikWqmWaterQualityParameters { get { return this.Query<PritavikWqmWaterQualityParameter>(); } }

		public IQueryable<PritavikAlarmParameter> PritavikAlarmParameters { get { return this.Query<PritavikAlarmParameter>(); } }

		public IQueryable<PritavikAlarmTrigger> PritavikAlarmTriggers { get { return this.Query<PritavikAlarmTrigger>(); } }

		public IQueryable<PritavikAlarmType> PritavikAlarmTypes { get { return this.Query<PritavikAlarmType>(); } }

		public IQueryable<PritavikAlertCause> PritavikAlertCauses { get { return this.Query<PritavikAlertCause>(); } }

		public IQueryable<PritavikApplication> PritavikApplications { get { return this.Query<PritavikApplication>(); } }

		public IQueryable<PritavikCcsAestheticQuality> PritavikCcsAestheticQualities { get { return this.Query<PritavikCcsAestheticQuality>(); } }

		public IQueryable<PritavikCcsDrill> PritavikCcsDrills { get { return this.Query<PritavikCcsDrill>(); } }

		public IQueryable<PritavikCcsDrillComplain> PritavikCcsDrillComplains { get { return this.Query<PritavikCcsDrillComplain>(); } }

		public IQueryable<PritavikCcsDrillDetail> PritavikCcsDrillDetails { get { return this.Query<PritavikCcsDrillDetail>(); } }

		public IQueryable<PritavikComponentAlert> PritavikComponentAlerts { get { return this.Query<PritavikComponentAlert>(); } }

		public IQueryable<PritavikComponentType> PritavikComponentTypes { get { return this.Query<PritavikComponentType>(); } }

		public IQueryable<PritavikContaminant> PritavikContaminants { get { return this.Query<PritavikContaminant>(); } }

		public IQueryable<PritavikDefaultResponsePlan> PritavikDefaultResponsePlans { get { return this.Query<PritavikDefaultResponsePlan>(); } }

		public IQueryable<PritavikDrill> PritavikDrills { get { return this.Query<PritavikDrill>(); } }

		public IQueryable<PritavikDrillObjective> PritavikDrillObjectives { get { return this.Query<PritavikDrillObjective>(); } }

		public IQueryable<PritavikDrillParticipant> PritavikDrillParticipants { get { return this.Query<PritavikDrillParticipant>(); } }

		public IQueryable<PritavikDrillResponsePlan> PritavikDrillResponsePlans { get { return this.Query<PritavikDrillResponsePlan>(); } }

		public IQueryable<PritavikDrillScParameter> PritavikDrillScParameters { get { return this.Query<PritavikDrillScParameter>(); } }

		public IQueryable<PritavikEsmDrill> PritavikEsmDrills { get { return this.Query<PritavikEsmDrill>(); } }

		public IQueryable<PritavikEsmDrillDetail> PritavikEsmDrillDetails { get { return this.Query<PritavikEsmDrillDetail>(); } }

		public IQueryable<PritavikExercise> PritavikExercises { get { return this.Query<PritavikExercise>(); } }

		public IQueryable<PritavikExerciseType> PritavikExerciseTypes { get { return this.Query<PritavikExerciseType>(); } }

		public IQueryable<PritavikFacilityType> PritavikFacilityTypes { get { return this.Query<PritavikFacilityType>(); } }

		public IQueryable<PritavikFfs> PritavikFfs { get { return this.Query<PritavikFfs>(); } }

		public IQueryable<PritavikFfsCcsDetail> PritavikFfsCcsDetails { get { return this.Query<PritavikFfsCcsDetail>(); } }

		public IQueryable<PritavikFfsCcsDetailComplain> PritavikFfsCcsDetailComplains { get { return this.Query<PritavikFfsCcsDetailComplain>(); } }

		public IQueryable<PritavikFfsComponentAlert> PritavikFfsComponentAlerts { get { return this.Query<PritavikFfsComponentAlert>(); } }

		public IQueryable<PritavikFfsContaminantClass> PritavikFfsContaminantClasses { get { return this.Query<PritavikFfsContaminantClass>(); } }

		public IQueryable<PritavikFfsEsm> PritavikFfsEsms { get { return this.Query<PritavikFfsEsm>(); } }

		public IQueryable<PritavikFfsEsmDetail> PritavikFfsEsmDetails { get { return this.Query<PritavikFfsEsmDetail>(); } }

		public IQueryable<PritavikFfsEventDetectionSystem> PritavikFfsEventDetectionSystems { get { return this.Query<PritavikFfsEventDetectionSystem>(); } }

		public IQueryable<PritavikFfsLaboratory> PritavikFfsLaboratories { get { return this.Query<PritavikFfsLaboratory>(); } }

		public IQueryable<PritavikFfsObjective> PritavikFfsObjectives { get { return this.Query<PritavikFfsObjective>(); } }

		public IQueryable<PritavikFfsOtherDetail> PritavikFfsOtherDetails { get { return this.Query<PritavikFfsOtherDetail>(); } }

		public IQueryable<PritavikFfsParticipant> PritavikFfsParticipants { get { return this.Query<PritavikFfsParticipant>(); } }

		public IQueryable<PritavikFfsPhs> PritavikFfsPhs { get { return this.Query<PritavikFfsPhs>(); } }

		public IQueryable<PritavikFfsPhsDetail> PritavikFfsPhsDetails { get { return this.Query<PritavikFfsPhsDetail>(); } }

		public IQueryable<PritavikFfsPhsDetailComplain> PritavikFfsPhsDetailComplains { get { return this.Query<PritavikFfsPhsDetailComplain>(); } }

		public IQueryable<PritavikFfsResponsePartner> PritavikFfsResponsePartners { get { return this.Query<PritavikFfsResponsePartner>(); } }

		public IQueryable<PritavikFfsResponsePlan> PritavikFfsResponsePlans { get { return this.Query<PritavikFfsResponsePlan>(); } }

		public IQueryable<PritavikFfsSc> PritavikFfsScs { get { return this.Query<PritavikFfsSc>(); } }

		public IQueryable<PritavikFfsScEvidence> PritavikFfsScEvidences { get { return this.Query<PritavikFfsScEvidence>(); } }

		public IQueryable<PritavikFfsSceDetail> PritavikFfsSceDetails { get { return this.Query<PritavikFfsSceDetail>(); } }

		public IQueryable<PritavikFfsWaterQualityParameter> PritavikFfsWaterQualityParameters { get { return this.Query<PritavikFfsWaterQualityParameter>(); } }

		public IQueryable<PritavikFfsWqmDetail> PritavikFfsWqmDetails { get { return this.Query<PritavikFfsWqmDetail>(); } }

		public IQueryable<PritavikHazardCondition> PritavikHazardConditions { get { return this.Query<PritavikHazardCondition>(); } }

		public IQueryable<PritavikIncidentType> PritavikIncidentTypes { get { return this.Query<PritavikIncidentType>(); } }

		public IQueryable<PritavikIntroductionMethod> PritavikIntroductionMethods { get { return this.Query<PritavikIntroductionMethod>(); } }

		public IQueryable<PritavikLaboratory> PritavikLaboratories { get { return this.Query<PritavikLaboratory>(); } }

		public IQueryable<PritavikObjective> PritavikObjectives { get { return this.Query<PritavikObjective>(); } }

		public IQueryable<PritavikParticipant> PritavikParticipants { get { return this.Query<PritavikParticipant>(); } }

		public IQueryable<PritavikPhsDrillAlert> PritavikPhsDrillAlerts { get { return this.Query<PritavikPhsDrillAlert>(); } }

		public IQueryable<PritavikPhsDrillComplain> PritavikPhsDrillComplains { get { return this.Query<PritavikPhsDrillComplain>(); } }

		public IQueryable<PritavikPhsDrillDetail> PritavikPhsDrillDetails { get { return this.Query<PritavikPhsDrillDetail>(); } }

		public IQueryable<PritavikPhsDrillEventDetection> PritavikPhsDrillEventDetections { get { return this.Query<PritavikPhsDrillEventDetection>(); } }

		public IQueryable<PritavikPhsEventDetectionSystem> PritavikPhsEventDetectionSystems { get { return this.Query<PritavikPhsEventDetectionSystem>(); } }

		public IQueryable<PritavikPhsToxidrome> PritavikPhsToxidromes { get { return this.Query<PritavikPhsToxidrome>(); } }

		public IQueryable<PritavikPhsToxidromeContaminantClass> PritavikPhsToxidromeContaminantClasses { get { return this.Query<PritavikPhsToxidromeContaminantClass>(); } }

		public IQueryable<PritavikPhsToxidromeEventDetection> PritavikPhsToxidromeEventDetections { get { return this.Query<PritavikPhsToxidromeEventDetection>(); } }

		public IQueryable<PritavikPhsTtxEventDetectionSystem> PritavikPhsTtxEventDetectionSystems { get { return this.Query<PritavikPhsTtxEventDetectionSystem>(); } }

		public IQueryable<PritavikPhsTtxToxidromeEventDetection> PritavikPhsTtxToxidromeEventDetections { get { return this.Query<PritavikPhsTtxToxidromeEventDetection>(); } }

		public IQueryable<PritavikResponsePartner> PritavikResponsePartners { get { return this.Query<PritavikResponsePartner>(); } }

		public IQueryable<PritavikResponsePlan> PritavikResponsePlans { get { return this.Query<PritavikResponsePlan>(); } }

		public IQueryable<PritavikResponsePlanType> PritavikResponsePlanTypes { get { return this.Query<PritavikResponsePlanType>(); } }

		public IQueryable<PritavikRole> PritavikRoles { get { return this.Query<PritavikRole>(); } }

		public IQueryable<PritavikRoleExerciseResponsibility> PritavikRoleExerciseResponsibilities { get { return this.Query<PritavikRoleExerciseResponsibility>(); } }

		public IQueryable<PritavikRoleType> PritavikRoleTypes { get { return this.Query<PritavikRoleType>(); } }

		public IQueryable<PritavikSamplingPoint> PritavikSamplingPoints { get { return this.Query<PritavikSamplingPoint>(); } }

		public IQueryable<PritavikScDrillContaminantClass> PritavikScDrillContaminantClasses { get { return this.Query<PritavikScDrillContaminantClass>(); } }

		public IQueryable<PritavikScDrillDetail> PritavikScDrillDetails { get { return this.Query<PritavikScDrillDetail>(); } }

		public IQueryable<PritavikScDrillFacilityType> PritavikScDrillFacilityTypes { get { return this.Query<PritavikScDrillFacilityType>(); } }

		public IQueryable<PritavikScDrillLabObjective> PritavikScDrillLabObjectives { get { return this.Query<PritavikScDrillLabObjective>(); } }

		public IQueryable<PritavikScDrillLaboratory> PritavikScDrillLaboratories { get { return this.Query<PritavikScDrillLaboratory>(); } }

		public IQueryable<PritavikScDrillResponsePartner> PritavikScDrillResponsePartners { get { return this.Query<PritavikScDrillResponsePartner>(); } }

		public IQueryable<PritavikScLabObjective> PritavikScLabObjectives { get { return this.Query<PritavikScLabObjective>(); } }

		public IQueryable<PritavikScLabTerminationPoint> PritavikScLabTerminationPoints { get { return this.Query<PritavikScLabTerminationPoint>(); } }

		public IQueryable<PritavikScScope> PritavikScScopes { get { return this.Query<PritavikScScope>(); } }

		public IQueryable<PritavikState> PritavikStates { get { return this.Query<PritavikState>(); } }

		public IQueryable<PritavikSw> PritavikSws { get { return this.Query<PritavikSw>(); } }

		public IQueryable<PritavikSwFacilitator> PritavikSwFacilitators { get { return this.Query<PritavikSwFacilitator>(); } }

		public IQueryable<PritavikSwParticipant> PritavikSwParticipants { get { return this.Query<PritavikSwParticipant>(); } }

		public IQueryable<PritavikSwSpeaker> PritavikSwSpeakers { get { return this.Query<PritavikSwSpeaker>(); } }

		public IQueryable<PritavikTerminationPoint> PritavikTerminationPoints { get { return this.Query<PritavikTerminationPoint>(); } }

		public IQueryable<PritavikTtx> PritavikTtxes { get { return this.Query<PritavikTtx>(); } }

		public IQueryable<PritavikTtxActivity> PritavikTtxActivities { get { return this.Query<PritavikTtxActivity>(); } }

		public IQueryable<PritavikTtxCcs> PritavikTtxCcs { get { return this.Query<PritavikTtxCcs>(); } }

		public IQueryable<PritavikTtxCcsAestheticQuality> PritavikTtxCcsAestheticQualities { get { return this.Query<PritavikTtxCcsAestheticQuality>(); } }

		public IQueryable<PritavikTtxCcsComplaint> PritavikTtxCcsComplaints { get { return this.Query<PritavikTtxCcsComplaint>(); } }

		public IQueryable<PritavikTtxCm> PritavikTtxCms { get { return this.Query<PritavikTtxCm>(); } }

		public IQueryable<PritavikTtxCmCcsDetail> PritavikTtxCmCcsDetails { get { return this.Query<PritavikTtxCmCcsDetail>(); } }

		public IQueryable<PritavikTtxCmCcsDetailComplain> PritavikTtxCmCcsDetailComplains { get { return this.Query<PritavikTtxCmCcsDetailComplain>(); } }

		public IQueryable<PritavikTtxCmComponentAlert> PritavikTtxCmComponentAlerts { get { return this.Query<PritavikTtxCmComponentAlert>(); } }

		public IQueryable<PritavikTtxCmEsmDetail> PritavikTtxCmEsmDetails { get { return this.Query<PritavikTtxCmEsmDetail>(); } }

		public IQueryable<PritavikTtxCmOtherDetail> PritavikTtxCmOtherDetails { get { return this.Query<PritavikTtxCmOtherDetail>(); } }

		public IQueryable<PritavikTtxCmPhsDetail> PritavikTtxCmPhsDetails { get { return this.Query<PritavikTtxCmPhsDetail>(); } }

		public IQueryable<PritavikTtxCmPhsDetailComplain> PritavikTtxCmPhsDetailComplains { get { return this.Query<PritavikTtxCmPhsDetailComplain>(); } }

		public IQueryable<PritavikTtxCmScDetail> PritavikTtxCmScDetails { get { return this.Query<PritavikTtxCmScDetail>(); } }

		public IQueryable<PritavikTtxCmSceDetail> PritavikTtxCmSceDetails { get { return this.Query<PritavikTtxCmSceDetail>(); } }

		public IQueryable<PritavikTtxCmWqmDetail> PritavikTtxCmWqmDetails { get { return this.Query<PritavikTtxCmWqmDetail>(); } }

		public IQueryable<PritavikTtxCmWqmWaterQualityParameter> PritavikTtxCmWqmWaterQualityParameters { get { return this.Query<PritavikTtxCmWqmWaterQualityParameter>(); } }

		public IQueryable<PritavikTtxContaminantClass> PritavikTtxContaminantClasses { get { return this.Query<PritavikTtxContaminantClass>(); } }

		public IQueryable<PritavikTtxEsm> PritavikTtxEsms { get { return this.Query<PritavikTtxEsm>(); } }

		public IQueryable<PritavikTtxEvidence> PritavikTtxEvidences { get { return this.Query<PritavikTtxEvidence>(); } }

		public IQueryable<PritavikTtxLaboratory> PritavikTtxLaboratories { get { return this.Query<PritavikTtxLaboratory>(); } }

		public IQueryable<PritavikTtxObjective> PritavikTtxObjectives { get { return this.Query<PritavikTtxObjective>(); } }

		public IQueryable<PritavikTtxParticipant> PritavikTtxParticipants { get { return this.Query<PritavikTtxParticipant>(); } }

		public IQueryable<PritavikTtxPhs> PritavikTtxPhs { get { return this.Query<PritavikTtxPhs>(); } }

		public IQueryable<PritavikTtxPhsDetail> PritavikTtxPhsDetails { get { return this.Query<PritavikTtxPhsDetail>(); } }

		public IQueryable<PritavikTtxPhsDetailComplain> PritavikTtxPhsDetailComplains { get { return this.Query<PritavikTtxPhsDetailComplain>(); } }

		public IQueryable<PritavikTtxPhsEventDetectionSystem> PritavikTtxPhsEventDetectionSystems { get { return this.Query<PritavikTtxPhsEventDetectionSystem>(); } }

		public IQueryable<PritavikTtxResponsePartner> PritavikTtxResponsePartners { get { return this.Query<PritavikTtxResponsePartner>(); } }

		public IQueryable<PritavikTtxResponsePlan> PritavikTtxResponsePlans { get { return this.Query<PritavikTtxResponsePlan>(); } }

		public IQueryable<PritavikTtxSc> PritavikTtxScs { get { return this.Query<PritavikTtxSc>(); } }

		public IQueryable<PritavikTtxScActivity> PritavikTtxScActivities { get { return this.Query<PritavikTtxScActivity>(); } }

		public IQueryable<PritavikTtxScLabActivity> PritavikTtxScLabActivities { get { return this.Query<PritavikTtxScLabActivity>(); } }

		public IQueryable<PritavikTtxScParameter> PritavikTtxScParameters { get { return this.Query<PritavikTtxScParameter>(); } }

		public IQueryable<PritavikTtxScope> PritavikTtxScopes { get { return this.Query<PritavikTtxScope>(); } }

		public IQueryable<PritavikTtxWqm> PritavikTtxWqms { get { return this.Query<PritavikTtxWqm>(); } }

		public IQueryable<PritavikTtxWqmAlarmParameter> PritavikTtxWqmAlarmParameters { get { return this.Query<PritavikTtxWqmAlarmParameter>(); } }

		public IQueryable<PritavikTtxWqmDetail> PritavikTtxWqmDetails { get { return this.Query<PritavikTtxWqmDetail>(); } }

		public IQueryable<PritavikUtility> PritavikUtilities { get { return this.Query<PritavikUtility>(); } }

		public IQueryable<PritavikUtilityParticipant> PritavikUtilityParticipants { get { return this.Query<PritavikUtilityParticipant>(); } }

		public IQueryable<PritavikUtilityResponsePlan> PritavikUtilityResponsePlans { get { return this.Query<PritavikUtilityResponsePlan>(); } }

		public IQueryable<PritavikWqmDrill> PritavikWqmDrills { get { return this.Query<PritavikWqmDrill>(); } }

		public IQueryable<PritavikWqmDrillAlarmParameter> PritavikWqmDrillAlarmParameters { get { return this.Query<PritavikWqmDrillAlarmParameter>(); } }

		public IQueryable<PritavikWqmDrillDetail> PritavikWqmDrillDetails { get { return this.Query<PritavikWqmDrillDetail>(); } }

		public ModelUnitOfWork()
		{
			instanceCount++;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			instanceCount--;
		}

		public int Id { get; set; }

		public static int InstanceCount { get { return instanceCount; } }
	}
}
#pragma warning restore 1591

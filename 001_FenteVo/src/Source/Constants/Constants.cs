/*
 * Declares the integer-backed enums that fix the numbers used for exercise types, objectives,
 * roles, termination points, scopes and option lists. Nothing here runs: the types only pin down
 * numbers and key-style strings that other code compares, stores or reads. Every member's number
 * is set explicitly, so the number identifies a member, not its place in the list, and changing
 * one changes the meaning of any value already held elsewhere. Most members carry a
 * System.ComponentModel Description string read by reflection, but some have none, and some
 * numbers or keys repeat, so code that maps numbers or keys back to names must allow for that.
 */
using System.ComponentModel;

namespace FenteVo.Source.Constants
{
    #region Module Constants

    /// <summary>
    /// Numbered 1 to 34 with no gaps and no zero member, so default(ExerciseType), which is 0,
    /// names no exercise and has no Description. A check such as Enum.IsDefined can tell that case
    /// apart from a real choice.
    /// </summary>
    public enum ExerciseType
    {
        [Description("EXERCISE_TYPE_EsmDrill_Name")]
        EsmDrill = 1,

        [Description("EXERCISE_TYPE_CcsDrill_Name")]
        CcsDrill = 2,

        [Description("EXERCISE_TYPE_PhsDrill_Name")]
        PhsDrill = 3,

        [Description("EXERCISE_TYPE_ScDrill_Name")]
        ScDrill = 4,

        [Description("EXERCISE_TYPE_WqmDrill_Name")]
        WqmDrill = 5,

        [Description("EXERCISE_TYPE_CmpWorkshop_Name")]
        CmpWorkshop = 6,

        /// <summary>
        /// The key suffixes are not uniform across this enum (some end in _Name, _Workshop or
        /// _Seminar, some in none), so a key has to be read from the attribute and cannot be
        /// rebuilt from the member name.
        /// </summary>
        [Description("EXERCISE_TYPE_IcsWorkshop_Workshop")]
        IcsWorkshop = 7,

        [Description("EXERCISE_TYPE_OsWorkshop_Workshop")]
        OsWorkshop = 8,

        [Description("EXERCISE_TYPE_RpiWorkshop_Workshop")]
        RpiWorkshop = 9,

        [Description("EXERCISE_TYPE_TldWorkshop_Workshop")]
        TldWorkshop = 10,

        [Description("EXERCISE_TYPE_FullScale")]
        FullScale = 11,

        [Description("EXERCISE_TYPE_Functional")]
        Functional = 12,

        [Description("EXERCISE_TYPE_CmSeminar_Seminar")]
        CmSeminar= 13,

        [Description("EXERCISE_TYPE_PritavikOrientationSeminar_Seminar")]
        PritavikOrientationSeminar = 14,

        [Description("EXERCISE_TYPE_PritavikOutreachSeminar_Seminar")]
        PritavikOutreachSeminar = 15,

        [Description("EXERCISE_TYPE_PritavikTrainingProgramSeminar_Seminar")]
        PritavikTrainingProgramSeminar = 16,

        [Description("EXERCISE_TYPE_IcsSeminar_Seminar")]
        IcsSeminar = 17,

        [Description("EXERCISE_TYPE_NimsSeminar_Seminar")]
        NimsSeminar = 18,

        [Description("EXERCISE_TYPE_OsSeminar")]
        OsSeminar = 19,

        [Description("EXERCISE_TYPE_RpiSeminar")]
        RpiSeminar = 20,

        [Description("EXERCISE_TYPE_ScSeminar")]
        ScSeminar = 21,

        [Description("EXERCISE_TYPE_EsmFullScale")]
        EsmFullScale = 22,

        [Description("EXERCISE_TYPE_EsmFunctional")]
        EsmFunctional = 23,

        [Description("EXERCISE_TYPE_PhsFullScale")]
        PhsFullScale = 24,
        
        [Description("EXERCISE_TYPE_PhsFunctional")]
        PhsFunctional = 25,

        [Description("EXERCISE_TYPE_EsmTtx")]
        EsmTtx = 26,

        [Description("EXERCISE_TYPE_PhsTtx")]
        PhsTtx = 27,

        [Description("EXERCISE_TYPE_CcsTtx")]
        CcsTtx = 28,

        [Description("EXERCISE_TYPE_ScTtx")]
        ScTtx = 29,

        [Description("EXERCISE_TYPE_WqmTtx")]
        WqmTtx = 30,

        [Description("EXERCISE_TYPE_CmpTtx")]
        CmpTtx = 31,

        [Description("EXERCISE_TYPE_EsmCmTtx")]
        EsmCmTtx = 32,

        [Description("EXERCISE_TYPE_PhsCmTtx")]
        PhsCmTtx = 33,

        [Description("EXERCISE_TYPE_CcsCmTtx")]
        CcsCmTtx = 34
    }

    /// <summary>
    /// Only Other is named, at 7. C# still lets any integer be cast to this type, and such a value
    /// prints as its digits (for example (FacilityType)3 gives "3") and has no Description to read.
    /// </summary>
    public enum FacilityType
    {
        [Description("FacilityType_Other")]
        Other = 7
    }

    /// <summary>
    /// Same single-member pattern as FacilityType, with Other at 6; any other number is legal but
    /// unnamed.
    /// </summary>
    public enum Laboratory
    {
        [Description("Laboratory_Other")]
        Other = 6
    }

    /// <summary>
    /// Numbered 1 to 4, with Other last at 4; the keys share the PlanningSchedule_ prefix rather
    /// than the type's own name.
    /// </summary>
    public enum LabTerminationPoint
    {
        [Description("PlanningSchedule_Option1")]
        Option1 = 1,

        [Description("PlanningSchedule_Option2")]
        Option2 = 2,

        [Description("PlanningSchedule_Option3")]
        Option3 = 3,

        [Description("PlanningSchedule_Other")]
        Other = 4
    }

    /// <summary>
    /// Holds only Other at 3; lower numbers are unnamed.
    /// </summary>
    public enum ResponsePartner
    {
        [Description("ResponsePartner_Other")]
        Other = 3
    }

    /// <summary>
    /// Numbers are grouped by region, not by value, and leave wide gaps. EsmAlertDetection and
    /// ScLabReceiptDisposition both equal 1, so they are one value under two names: a comparison
    /// cannot tell them apart, and turning 1 back into a name yields just one of the two.
    /// Enum.GetValues lists members sorted by number, not in the order written here.
    /// </summary>
    public enum Objective
    {
        #region System

        //System Response

        #region ESM Drill

        //Alert Detection
        [Description("Objective_EsmAlertDetection_Objective")]
        EsmAlertDetection = 1,
        [Description("Objective_EsmAlertNotifications_Objective")]
        EsmAlertNotifications = 5,
        [Description("Objective_EsmAlertInvestigation_Objective")]
        EsmAlertInvestigation = 11,
        /// <summary>
        /// The ESM group uses 1, 5, 11 and 16, not a run, so nothing can be computed from a
        /// member's position in its group.
        /// </summary>
        [Description("Objective_EsmAlertValidation_Objective")]
        EsmAlertValidation = 16,

        #endregion

        #region WQM Drill

        [Description("Objective_WqmAlertDetection_Objective")]
        WqmAlertDetection = 70,
        [Description("Objective_WqmAlertNotification_Objective")]
        WqmAlertNotification = 71,
        [Description("Objective_WqmAlertInvestigation_Objective")]
        WqmAlertInvestigation = 72,
        [Description("Objective_WqmAlertValidation_Objective")]
        WqmAlertValidation = 73,

        #endregion

        #region CCS Drill

        [Description("Objective_CcsAlertDetection_Objective")]
        CcsAlertDetection = 56,
        [Description("Objective_CcsAlertNotification_Objective")]
        CcsAlertNotification = 57,
        [Description("Objective_CcsAlertInvestigation_Objective")]
        CcsAlertInvestigation = 58,
        [Description("Objective_CcsAlertValidation_Objective")]
        CcsAlertValidation = 59,

        #endregion

        #region PHS Drill

        [Description("Objective_PhsAlertDetection_Objective")]
        PhsAlertDetection = 84,
        [Description("Objective_PhsAlertNotification_Objective")]
        PhsAlertNotification = 85,
        [Description("Objective_PhsAlertInvestigation_Objective")]
        PhsAlertInvestigation = 86,
        [Description("Objective_PhsAlertValidation_Objective")]
        PhsAlertValidation = 87,

        #endregion

        #region SC Full Scale

        //Field Safety Screen
        [Description("Objective_ScFieldSafetyScreening_Objective")]
        ScFieldSafetyScreening = 18,

        //Sample Screening Lab Analysis
        [Description("Objective_ScSampleScreeningRapidFieldTests_Objective")]
        ScSampleScreeningRapidFieldTests = 20,

        /// <summary>
        /// Declared after 20 but numbered 40; the value, not the order shown, is what any stored or
        /// compared Objective holds.
        /// </summary>
        [Description("Objective_ScSampleLabAnalysis_Objective")]
        ScSampleLabAnalysis = 40,

        //Lab Response
        [Description("Objective_ScLabReceiptDisposition_Objective")]
        ScLabReceiptDisposition = 1,

        /// <summary>
        /// Together with ScLabReceiptDisposition, these take 1 to 4, the same numbers LabObjective
        /// uses, so a cast between the two types lines them up by number.
        /// </summary>
        [Description("Objective_ScLabAnalyticalMethods_Objective")]
        ScLabAnalyticalMethods = 2,

        [Description("Objective_ScLabCoordinationLiaison_Objective")]
        ScLabCoordinationLiaison = 3,

        [Description("Objective_ScResultsReportingProcedures_Objective")]
        ScResultsReportingProcedures = 4,

        #endregion

        #region Advanced Alert Investigation Observation Checklist

        /// <summary>
        /// The key carries the Advanced prefix while the member name does not, so searches by name
        /// and by key find different strings.
        /// </summary>
        [Description("Objective_AdvancedSiteHazardAssessment_Objective")]
        SiteHazardAssessment = 17,

        [Description("Objective_AdvancedSampleCollection_Objective")]
        SampleCollection = 39,

        #endregion

        #endregion

        #region IA Workshops

        #region Operational Strategy

        [Description("Objective_OperationalStrategy_Objective")]
        OperationalStrategy = 99,

        #endregion

        #region Water Quality Monitoring

        [Description("Objective_WaterQualityMonitoring_Objective")]
        WaterQualityMonitoring = 100,

        #endregion

        #region Enhanced Security Monitoring

        [Description("Objective_EnhancedSecurityMonitoring_Objective")]
        EnhancedSecurityMonitoring = 101,

        #endregion

        #region Public Health Surveillance

        [Description("Objective_PublicHealthSurveillance_Objective")]
        PublicHealthSurveillance = 102,

        #endregion

        #region Customer Complaint Surveillance

        [Description("Objective_CustomerComplaintSurveillance_Objective")]
        CustomerComplaintSurveillance = 103,

        #endregion

        #region Sampling and Analysis

        [Description("Objective_SamplingAndAnalysis_Objective")]
        SamplingAndAnalysis = 104,

        #endregion

        #endregion

        #region Seminars

        /// <summary>
        /// The six seminar members, 219 to 224, carry no Description, so a reflection lookup of the
        /// attribute finds none for them and the caller must supply some other text.
        /// </summary>
        SeminarOperationalStrategy = 219,

        SeminarWaterQualityMonitoring = 220,

        SeminarEnhancedSecurityMonitoring = 221,

        SeminarPublicHealthSurveillance = 222,

        SeminarCustomerComplaintSurveillance = 223,

        SeminarSamplingAndAnalysis = 224,

        #endregion

        #region Full Scale

        /// <summary>
        /// Full Scale members occupy 105 to 128 with gaps at 111 to 116 and 123 to 126; Consequence
        /// Management sits at 106 though it is declared last in this block.
        /// </summary>
        [Description("Objective_FullScaleOperationalStrategy_Objective")]
        FullScaleOperationalStrategy = 105,

        #region Alert Detection, Notification, Investigation, and Validation

        [Description("Objective_FullScaleAlertDetection_Objective")]
        FullScaleAlertDetection = 107,

        [Description("Objective_FullScaleAlertNotification_Objective")]
        FullScaleAlertNotification = 108,

        [Description("Objective_FullScaleAlertInvestigation_Objective")]
        FullScaleAlertInvestigation = 109,

        [Description("Objective_FullScaleAlertValidation_Objective")]
        FullScaleAlertValidation = 110,

        #endregion

        #region Consequence Management Objectives only

        [Description("Objective_FullScaleSiteCharacterization_Objective")]
        FullScaleSiteCharacterization = 117,

        [Description("Objective_FullScaleLaboratorySampleAnalysis_Objective")]
        FullScaleLaboratorySampleAnalysis = 118,

        [Description("Objective_FullScaleSiteHazardAssesment_Objective")]
        FullScaleSiteHazardAssesment = 119,

        [Description("Objective_FullScaleFieldSafetyScreening_Objective")]
        FullScaleFieldSafetyScreening = 120,

        /// <summary>
        /// Numbered 122 but declared before 121, so a list built from Enum.GetValues puts
        /// FullScaleSampleCollection first.
        /// </summary>
        [Description("Objective_FullScaleSampleScreeningRapidFieldTests_Objective")]
        FullScaleSampleScreeningRapidFieldTests = 122,

        [Description("Objective_FullScaleSampleCollection_Objective")]
        FullScaleSampleCollection = 121,

        [Description("Objective_FullScaleSampleCollectionProcedures_Objective")]
        FullScaleSampleCollectionProcedures = 127,

        [Description("Objective_FullScaleSamplingForLab_Objective")]
        FullScaleSamplingForLab = 128,

        #endregion

        #region Consequence Management

        [Description("Objective_FullScaleConsequenceManagement_Objective")]
        FullScaleConsequenceManagement = 106,

        #endregion

        #endregion

        #region Functional

        /// <summary>
        /// Each Functional member equals its Full Scale counterpart plus 52: for example 105
        /// becomes 157, 122 becomes 174 and 128 becomes 180, and Consequence Management goes from
        /// 106 to 158.
        /// </summary>
        [Description("Objective_FunctionalOperationalStrategy_Objective")]
        FunctionalOperationalStrategy = 157,

        #region Alert Detection, Notification, Investigation, and Validation

        [Description("Objective_FunctionalAlertDetection_Objective")]
        FunctionalAlertDetection = 159,

        [Description("Objective_FunctionalAlertNotification_Objective")]
        FunctionalAlertNotification = 160,

        [Description("Objective_FunctionalAlertInvestigation_Objective")]
        FunctionalAlertInvestigation = 161,

        [Description("Objective_FunctionalAlertValidation_Objective")]
        FunctionalAlertValidation = 162,

        #endregion

        #region Consequence Management Objectives only

        [Description("Objective_FunctionalSiteCharacterization_Objective")]
        FunctionalSiteCharacterization = 169,

        [Description("Objective_FunctionalLaboratorySampleAnalysis_Objective")]
        FunctionalLaboratorySampleAnalysis = 170,

        [Description("Objective_FunctionalSiteHazardAssesment_Objective")]
        FunctionalSiteHazardAssesment = 171,

        [Description("Objective_FunctionalFieldSafetyScreening_Objective")]
        FunctionalFieldSafetyScreening = 172,

        [Description("Objective_FunctionalSampleScreeningRapidFieldTests_Objective")]
        FunctionalSampleScreeningRapidFieldTests = 174,

        [Description("Objective_FunctionalSampleCollection_Objective")]
        FunctionalSampleCollection = 173,

        [Description("Objective_FunctionalSampleCollectionProcedures_Objective")]
        FunctionalSampleCollectionProcedures = 179,

        [Description("Objective_FunctionalSamplingForLab_Objective")]
        FunctionalSamplingForLab = 180,

        #endregion

        #region Consequence Management

        [Description("Objective_FunctionalConsequenceManagement_Objective")]
        FunctionalConsequenceManagement = 158,

        #endregion

        #endregion

        #region TTX

        /// <summary>
        /// The two TTX objectives, 245 and 246, lie far above every other Objective number.
        /// </summary>
        [Description("Objective_TtxSiteCharacterization_Objective")]
        TtxSiteCharacterization = 245,

        [Description("Objective_TtxLabAnalysis_Objective")]
        TtxLabAnalysis = 246,

        #endregion
    }

    /// <summary>
    /// Numbers are explicit and out of order (26, 25, 24 follow 23), with gaps such as 6 to 8, 15
    /// to 20 and 98. No two members share a number, but several pairs share a Description key, for
    /// instance ScadaOperator and FfsSCADAOperator, so a key cannot be mapped back to a single
    /// Role.
    /// </summary>
    public enum Role
    {
        [Description("Role_Observers_Role")]
        Observers = 1,

        [Description("Role_UtilitySecurityPersonnel_Role")]
        UtilitySecurityPersonnel = 2,

        [Description("Role_ScadaOperator_Role")]
        ScadaOperator = 3,

        [Description("Role_DistribuctionSupervisor_Role")]
        DistributionSupervisor = 4,

        [Description("Role_WUERM_Role")]
        WUERM = 5,

        [Description("Role_Evaluator_Role")]
        Evaluator = 9,

        [Description("Role_WUERM_Role")]
        WaterQualitySupervisor = 21,

        [Description("Role_ContactCenterSupervisor_Role")]
        ContactCenterSupervisor = 22,

        [Description("Role_CustomerServiceRepresentative_Role")]
        CSRepresentative = 23,

        /// <summary>
        /// Declared before 25 and 24, so lists sorted by value place PoisonControlCenter after
        /// WaterQualityFieldTechnician.
        /// </summary>
        [Description("Role_PoisonControlCenter_Role")]
        PoisonControlCenter = 26,

        [Description("Role_PublicHealthPartner_Role")]
        PublicHealthPartner = 25,

        [Description("Role_WaterQualityFieldTech_Role")]
        WaterQualityFieldTechnician = 24,

        //System Response
        [Description("Role_IncidentCommander_Role")]
        IncidentCommander = 10,

        [Description("Role_OperationsSectionChief_Role")]
        OperationsSectionChief = 11,

        [Description("Role_SiteCharacterizationTeam_Role")]
        SiteCharacterizationTeam = 12,

        [Description("Role_UtilityLaboratorySupervisor_Role")]
        UtilityLaboratorySupervisor = 13,

        [Description("Role_UtilityLaboratoryAnalyst_Role")]
        UtilityAnalysts = 14,

        #region Full Scale
        //WQM
        [Description("Role_WaterQualitySupervisor_Role")]
        FfsWaterQualitySupervisor = 92,

        /// <summary>
        /// The Ffs members (92 to 124) reuse the keys of their non-Ffs namesakes where those exist,
        /// so displayed text alone does not reveal which of the two was chosen.
        /// </summary>
        [Description("Role_ScadaOperator_Role")]
        FfsSCADAOperator = 93,

        [Description("Role_DistributionWorkSupervisor_Role")]
        FfsDistributionWorkSupervisor = 94,

        [Description("Role_ContactCenterSupervisor_Role")]
        FfsContactCenterSupervisor = 95,

        [Description("Role_CustomerServiceRepresentative_Role")]
        FfsCustomerServiceRepresentative = 96,

        [Description("Role_WaterQualityFieldTechnician_Role")]
        FfsWaterQualityFieldTechnician = 97,

        /// <summary>
        /// Numbered 99; 98 has no member, and FfsUtilitySecurityPersonnel below jumps to 124, past
        /// the 112 to 123 run that follows it.
        /// </summary>
        [Description("Role_WaterUtilityEmergencyResponseManager_Role")]
        FfsWaterUtilityEmergencyResponseManager = 99,

        [Description("Role_UtilitySecurityPersonnel_Role")]
        FfsUtilitySecurityPersonnel = 124,

        //SC
        [Description("Role_IncidentCommander_Role")]
        FfsIncidentCommander = 112,

        /// <summary>
        /// These SC roles run 112 to 123 without gaps, one number per member in declaration order.
        /// </summary>
        [Description("Role_PublicInformationOfficer_Role")]
        FfsPublicInformationOfficer = 113,

        [Description("Role_OperationsSectionChief_Role")]
        FfsOperationsSectionChief = 114,

        [Description("Role_OperationsSectionPersonnel_Role")]
        FfsOperationsSectionPersonnel = 115,

        [Description("Role_PlanningSectionChief_Role")]
        FfsPlanningSectionChief = 116,

        [Description("Role_PlanningSectionPersonnel_Role")]
        FfsPlanningSectionPersonnel = 117,

        [Description("Role_LogisticsSectionChief_Role")]
        FfsLogisticsSectionChief = 118,

        [Description("Role_LogisticsSectionPersonnel_Role")]
        FfsLogisticsSectionPersonnel = 119,

        [Description("Role_FinanceAdminSectionChief_Role")]
        FfsFinanceAdminSectionChief = 120,

        [Description("Role_FinanceAdminSectionPersonnel_Role")]
        FfsFinanceAdminSectionPersonnel = 121,

        [Description("Role_SafetyOfficer_Role")]
        FfsSafetyOfficer = 122,

        [Description("Role_LiaisonOfficer_Role")]
        FfsLiaisonOfficer = 123,
        #endregion
    }

    /// <summary>
    /// Numbered 1 to 11 with no gaps and no zero member, so an unset RoleType (0) names nothing.
    /// </summary>
    public enum RoleType
    {
        [Description("RoleType_Team")]
        Team = 1,

        [Description("RoleType_Player")]
        Player = 2,

        [Description("RoleType_Observer")]
        Observer = 3,

        [Description("RoleType_UtilityPlayer")]
        UtilityPlayer = 4,

        [Description("RoleType_ResponsePartnerAgencyPlayer")]
        ResponsePartnerAgencyPlayer = 5,

        [Description("RoleType_UtilityPersonnel")]
        UtilityPersonnel = 6,

        [Description("RoleType_LocalResponsePartnerAgency")]
        LocalResponsePartnerAgency = 7,

        [Description("RoleType_StateResponsePartnerAgency")]
        StateResponsePartnerAgency = 8,

        [Description("RoleType_FederalResponsePartnerAgency")]
        FederalResponsePartnerAgency = 9,

        [Description("RoleType_UtilityCompSpecPersonnel")]
        UtilityCompSpecPersonnel = 10,

        [Description("RoleType_UtilityIncCmdSysPersonnel")]
        UtilityIncCmdSysPersonnel = 11
    }

    /// <summary>
    /// Holds only the Other choice of each drill, at 5, 10, 16, 20 and 27; the numbers are all
    /// distinct, so a value alone shows which drill's Other it is, and all other numbers are
    /// unnamed.
    /// </summary>
    public enum TerminationPoint
    {
        [Description("TTX_Termination_Points_Option1")]
        EsmDrillOther = 5,

        [Description("SCDrill_TerminationPoint_Option1_Description")]
        ScDrillOther = 10,

        [Description("TerminationPoints_CCSDrill_Options5")]
        CcsDrillOther = 16,

        [Description("WQM_Drill_3_Streamlined_TerminationPoints_Other")]
        WqmDrillOther = 20,

        [Description("TerminationPoints_PHSDrill_Options6")]
        PhsDrillOther = 27
    }

    /// <summary>
    /// Again only Other per exercise kind, spaced by four (5, 9, 13, 17, 21, 25). Member names
    /// match those in TerminationPoint, but the numbers differ, so casting between the two types by
    /// number does not carry a name across.
    /// </summary>
    public enum IntroductionMethod
    {
        [Description("TTX_Introduction_Methods_Other")]
        EsmDrillOther = 5,

        [Description("CCSDrill_IntroductionMethod_HomelandSecurity_Description")]
        CcsDrillOther = 9,

        [Description("WQMDrill_IntroductionMethods_Other")]
        WqmDrillOther = 13,

        [Description("PHSDrill_3_IntroductionMethods_Other")]
        PhsDrillOther = 17,

        [Description("FullScale_IntroductionMethods_Other")]
        FullScaleOther = 21,

        [Description("Functional_IntroductionMethods_Other")]
        FunctionalOther = 25
    }

    /// <summary>
    /// Two members, 1 and 2; 0 is unnamed.
    /// </summary>
    public enum ResponsePlanType
    {
        [Description("ResponsePlanType_Sop")]
        Sop = 1,

        [Description("ResponsePlanType_Cmp")]
        Cmp = 2
    }

    /// <summary>
    /// Numbered 1 to 4, matching the Objective members ScLabReceiptDisposition to
    /// ScResultsReportingProcedures one for one by number.
    /// </summary>
    public enum LabObjective
    {
        [Description("SC_LabObjectives_Option1")]
        SampleReceiptDisposition = 1,

        [Description("SC_LabObjectives_Option2")]
        LabAnalyticalMethod = 2,

        [Description("SC_LabObjectives_Option3")]
        MethodLabCoordLiaison = 3,

        [Description("SC_LabObjectives_Option4")]
        ResultsReportProcedure = 4 
    }

    /// <summary>
    /// Numbered 1 to 5; options 4 and 5 read as the unions of 1 with 3 and of 2 with 3, but they
    /// are plain values, not bit flags, so they cannot be combined or tested with bitwise
    /// operators.
    /// </summary>
    public enum ScScope
    {
        [Description("SC_Scope_Option1")]
        UtilitySiteCharacterization = 1,

        [Description("SC_Scope_Option2")]
        UtilityResponsePartnerAgencySiteCharacterization= 2,

        [Description("SC_Scope_Option3")]
        LaboratorySampleAnalysis = 3,

        [Description("SC_Scope_Option4")]
        UtilitySiteCharacterizationAndLaboratorySampleAnalysis = 4,

        [Description("SC_Scope_Option5")]
        UtilityResponsePartnerAgencySiteCharacterizationAndLaboratorySampleAnalysis = 5
    }

    /// <summary>
    /// HazardCondition, TtxEvidence and FfsScEvidence have the same five names with the same
    /// numbers 1 to 5, so casting between them by number keeps the name; only their keys differ.
    /// </summary>
    public enum HazardCondition
    {
        [Description("SC_AtSiteCondition_Option1")]
        SecurityBreach = 1,

        [Description("SC_AtSiteCondition_Option2")]
        SuspiciousActivity = 2,

        [Description("SC_AtSiteCondition_Option3")]
        AnomalySafetyScreening = 3,

        [Description("SC_AtSiteCondition_Option4")]
        AnomalyRapidFieldTests = 4,

        [Description("SC_AtSiteCondition_Option5")]
        Other = 5
    }

    /// <summary>
    /// Carries no Description on any member, so a reflection lookup returns none here, unlike its
    /// two look-alike enums.
    /// </summary>
    public enum TtxEvidence
    {
        SecurityBreach = 1,

        SuspiciousActivity = 2,

        AnomalySafetyScreening = 3,

        AnomalyRapidFieldTests = 4,

        Other = 5
    }

    /// <summary>
    /// Numbered in steps of ten, 10 to 60; nothing in this enum ties these numbers to the
    /// FfsSubComponentAlert values.
    /// </summary>
    public enum FfsComponentAlert
    {
        [Description("FFS_AlertTypesAndSubtypes_Drinking_Water_Quality_Alert")]
        Wqm= 10,

        [Description("FFS_AlertTypesAndSubtypes_Customer_Complaint_Surveillance")]
        Ccs = 20,

        [Description("FFS_AlertTypesAndSubtypes_Public_Health_Surveillance")]
        Phs = 30,

        [Description("FFS_AlertTypesAndSubtypes_Physical_Breach__Cyber_Security")]
        Esm = 40,

        [Description("FFS_AlertTypesAndSubtypes_Suspicious_Substance")]
        Sc = 50,

        [Description("FFS_AlertTypesAndSubtypes_Other")]
        Other = 60
    }

    /// <summary>
    /// Three levels, 1 to 3; the Basic, Intermediate and Advanced prefixes of FfsSubComponentAlert
    /// use the same words.
    /// </summary>
    public enum FfsScope
    {
        [Description("FFS_Scope_Option1")]
        Basic = 1,

        [Description("FFS_Scope_Option2")]
        Intermediate = 2,

        [Description("FFS_Scope_Option3")]
        Advanced = 3
    }




    /// <summary>
    /// Same names and numbers as HazardCondition, but under its own FFS_ key prefix.
    /// </summary>
    public enum FfsScEvidence
    {
        [Description("FFS_AtSiteConditions_Option1")]
        SecurityBreach = 1,

        [Description("FFS_AtSiteConditions_Option2")]
        SuspiciousActivity = 2,

        [Description("FFS_AtSiteConditions_Option3")]
        AnomalySafetyScreening = 3,

        [Description("FFS_AtSiteConditions_Option4")]
        AnomalyRapidFieldTests = 4,

        [Description("FFS_AtSiteConditions_Option5")]
        Other = 5
    }

    /// <summary>
    /// Numbered 1 and then 3 to 13; 2 has no member. Each level prefix groups a run (Basic 1 and 3,
    /// Intermediate 4 to 8, Advanced 9 to 13), so a level cannot be read off the number by a fixed
    /// stride.
    /// </summary>
    public enum FfsSubComponentAlert
    {
        [Description("FFS_AlertTypesAndSubtypes_Drinking_Water_QualityBasic")]
        BasicWqm = 1,

        [Description("FFS_AlertTypesAndSubtypes_Customer_Complaint_SurveillanceBasic")]
        BasicCcs = 3,

        [Description("FFS_AlertTypesAndSubtypes_Drinking_Water_QualityIntermediate")]
        IntermediateWqm  = 4,

        [Description("FFS_AlertTypesAndSubtypes_Customer_Complaint_SurveillanceIntermediate")]
        IntermediateCcs = 5,

        /// <summary>
        /// Has no Description, so a lookup of the attribute finds none for this value.
        /// </summary>
        IntermediatePhs = 6,

        [Description("FFS_AlertTypesAndSubtypes_SceIntermediate")]
        IntermediateSce = 7,

         [Description("FFS_AlertTypesAndSubtypes_OtherIntermediate")]
        IntermediateOther = 8,

         [Description("FFS_AlertTypesAndSubtypes_Drinking_Water_QualityAdvanced")]
        AdvancedWqm = 9,

         [Description("FFS_AlertTypesAndSubtypes_Customer_Complaint_SurveillanceAdvanced")]
        AdvancedCcs = 10,

        /// <summary>
        /// Also without a Description, like IntermediatePhs.
        /// </summary>
        AdvancedPhs = 11,

        [Description("FFS_AlertTypesAndSubtypes_SceAdvanced")]
        AdvancedSce = 12,
        
         [Description("FFS_AlertTypesAndSubtypes_OtherAdvanced")]
        AdvancedOther = 13

        
    }} 
    #endregion

/*
 * Numbers roles in runs where only the first member of each run is explicit and the rest count up
 * by one: Observers 1 to WUERM 5, Evaluator 9 to UtilityAnalysts 14, WaterQualitySupervisor 21 to
 * PoisonControlCenter 26.
 */
namespace FenteVo.Source.Constants
{
    public enum Role
    {
        Observers = 1,
        UtilitySecurityPersonnel,
        ScadaOperator,
        DistributionSupervisor,
        WUERM,
        Evaluator = 9,
        IncidentCommander,
        OperationsSectionChief,
        SiteCharacterizationTeam,
        UtilityLaboratorySupervisor,
        UtilityAnalysts,
        WaterQualitySupervisor = 21,
        ContactCenterSupervisor,
        CSRepresentative,
        WaterQualityFieldTechnician,
        PublicHealthPartner,
        PoisonControlCenter,
        /// <summary>
        /// FfsWaterQualitySupervisor 92 runs to FfsWaterQualityFieldTechnician 97;
        /// FfsIncidentCommander 112 reaches FfsLiaisonOfficer 123, so the explicit 124 simply
        /// continues the count.
        /// </summary>
        FfsWaterQualitySupervisor = 92,
        FfsSCADAOperator,
        FfsDistributionWorkSupervisor,
        FfsContactCenterSupervisor,
        FfsCustomerServiceRepresentative,
        FfsWaterQualityFieldTechnician,
        FfsWaterUtilityEmergencyResponseManager = 99,
        FfsIncidentCommander = 112,
        FfsPublicInformationOfficer,
        FfsOperationsSectionChief,
        FfsOperationsSectionPersonnel,
        FfsPlanningSectionChief,
        FfsPlanningSectionPersonnel,
        FfsLogisticsSectionChief,
        FfsLogisticsSectionPersonnel,
        FfsFinanceAdminSectionChief,
        FfsFinanceAdminSectionPersonnel,
        FfsSafetyOfficer,
        FfsLiaisonOfficer,
        FfsUtilitySecurityPersonnel = 124,
    }
}

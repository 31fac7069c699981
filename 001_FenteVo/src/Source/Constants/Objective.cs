/*
 * Maps objective names to explicit integer codes, grouped by prefix into runs: Esm, Wqm, Ccs and
 * Phs alert steps; Sc site and lab steps; general topics; Seminar; FullScale; Functional; and Ttx.
 * Members are not in numeric order, so only the numbers, not their positions, carry meaning.
 */
namespace FenteVo.Source.Constants
{
    public enum Objective
    {
        EsmAlertDetection = 1,
        EsmAlertNotifications = 5,
        EsmAlertInvestigation = 11,
        EsmAlertValidation = 16,
        WqmAlertDetection = 70,
        WqmAlertNotification = 71,
        WqmAlertInvestigation = 72,
        WqmAlertValidation = 73,
        CcsAlertDetection = 56,
        CcsAlertNotification = 57,
        CcsAlertInvestigation = 58,
        CcsAlertValidation = 59,
        PhsAlertDetection = 84,
        PhsAlertNotification = 85,
        PhsAlertInvestigation = 86,
        PhsAlertValidation = 87,
        ScFieldSafetyScreening = 18,
        ScSampleScreeningRapidFieldTests = 20,
        ScSampleLabAnalysis = 40,
        /// <summary>
        /// These four reuse 1 to 4, so ScLabReceiptDisposition equals EsmAlertDetection, and
        /// turning 1 back into a name cannot show which was meant. LabObjective uses the same four
        /// numbers.
        /// </summary>
        ScLabReceiptDisposition = 1,
        ScLabAnalyticalMethods = 2,
        ScLabCoordinationLiaison = 3,
        ScResultsReportingProcedures = 4,
        SiteHazardAssessment = 17,
        SampleCollection = 39,
        OperationalStrategy = 99,
        WaterQualityMonitoring = 100,
        EnhancedSecurityMonitoring = 101,
        PublicHealthSurveillance = 102,
        CustomerComplaintSurveillance = 103,
        SamplingAndAnalysis = 104,
        /// <summary>
        /// Seminar codes 219 to 224 follow the same topic order as the general codes 99 to 104,
        /// each 120 higher, for example 101 to 221.
        /// </summary>
        SeminarOperationalStrategy = 219,
        SeminarWaterQualityMonitoring = 220,
        SeminarEnhancedSecurityMonitoring = 221,
        SeminarPublicHealthSurveillance = 222,
        SeminarCustomerComplaintSurveillance = 223,
        SeminarSamplingAndAnalysis = 224,
        FullScaleOperationalStrategy = 105,
        FullScaleAlertDetection = 107,
        FullScaleAlertNotification = 108,
        FullScaleAlertInvestigation = 109,
        FullScaleAlertValidation = 110,
        FullScaleSiteCharacterization = 117,
        FullScaleLaboratorySampleAnalysis = 118,
        FullScaleSiteHazardAssesment = 119,
        FullScaleFieldSafetyScreening = 120,
        FullScaleSampleScreeningRapidFieldTests = 122,
        FullScaleSampleCollection = 121,
        FullScaleSampleCollectionProcedures = 127,
        FullScaleSamplingForLab = 128,
        FullScaleConsequenceManagement = 106,
        /// <summary>
        /// Each Functional code is its FullScale counterpart plus 52: OperationalStrategy goes from
        /// 105 to 157, and SamplingForLab from 128 to 180.
        /// </summary>
        FunctionalOperationalStrategy = 157,
        FunctionalAlertDetection = 159,
        FunctionalAlertNotification = 160,
        FunctionalAlertInvestigation = 161,
        FunctionalAlertValidation = 162,
        FunctionalSiteCharacterization = 169,
        FunctionalLaboratorySampleAnalysis = 170,
        FunctionalSiteHazardAssesment = 171,
        FunctionalFieldSafetyScreening = 172,
        FunctionalSampleScreeningRapidFieldTests = 174,
        FunctionalSampleCollection = 173,
        FunctionalSampleCollectionProcedures = 179,
        FunctionalSamplingForLab = 180,
        FunctionalConsequenceManagement = 158,
        TtxSiteCharacterization = 245,
        TtxLabAnalysis = 246
    }
}

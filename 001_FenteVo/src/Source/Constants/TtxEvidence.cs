/*
 * Numbers five evidence kinds 1 to 5, matching the FfsScEvidence and HazardCondition values.
 */
namespace FenteVo.Source.Constants
{
    public enum TtxEvidence
    {
        SecurityBreach      = 1,
        SuspiciousActivity  = 2,
        AnomalySafetyScreening = 3,
        AnomalyRapidFieldTests = 4,
        Other               = 5
    }
}

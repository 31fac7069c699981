/*
 * Numbers five evidence kinds 1 to 5, the same values that HazardCondition and TtxEvidence use.
 */
namespace FenteVo.Source.Constants
{
    public enum FfsScEvidence
    {
        SecurityBreach      = 1,
        SuspiciousActivity  = 2,
        AnomalySafetyScreening = 3,
        AnomalyRapidFieldTests = 4,
        Other               = 5
    }
}

/*
 * Numbers five hazard conditions 1 to 5, matching FfsScEvidence values, though the two are
 * separate types.
 */
namespace FenteVo.Source.Constants
{
    public enum HazardCondition
    {
        SecurityBreach      = 1,
        SuspiciousActivity  = 2,
        AnomalySafetyScreening = 3,
        AnomalyRapidFieldTests = 4,
        Other               = 5
    }
}

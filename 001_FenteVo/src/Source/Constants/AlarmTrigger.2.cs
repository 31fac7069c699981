/*
 * Numbers alarm triggers 1 to 3 by alert count and location count.
 */
namespace FenteVo.Source.Constants
{
    public enum AlarmTrigger
    {
        SingleAlertOneLocation = 1,
        MultipleAlertsOneLocation = 2,
        MultipleAlertsMultipleLocations = 3,
    }
}

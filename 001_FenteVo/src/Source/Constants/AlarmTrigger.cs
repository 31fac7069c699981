/*
 * Alarm trigger kinds numbered 1 to 3 by alert and location count.
 */
namespace FenteVo.Source.Constants
{
    public enum AlarmTrigger
    {
        SingleAlertOneLocation = 1,
        MultipleAlertsOneLocation = 2,
        MultipleAlertsMultipleLocations = 3
    }
}

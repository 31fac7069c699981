/*
 * Alarm parameter ids; two Other variants are named, 8 and 7.
 */
namespace FenteVo.Source.Constants
{
    public enum AlarmParameter
    {
        Other = 8,
        WqmWaterQualityOther = 7
    }
}

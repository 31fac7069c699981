/*
 * Names two alarm parameter codes, 8 and 7, both Other choices.
 */
namespace FenteVo.Source.Constants
{
    public enum AlarmParameter
    {
        Other = 8,
        WqmWaterQualityOther = 7,
    }
}

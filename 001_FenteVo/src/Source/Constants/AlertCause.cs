/*
 * Alert cause ids; only the Other, contamination and valid or not-valid variants are named.
 */
namespace FenteVo.Source.Constants
{
    public enum AlertCause
    {
        Other = 6,
        WqmOther = 27,
        WqmOtherNotValid = 28,
        WqmContamination = 19,
        PhsContamination = 24,
        PhsOther = 25,
        PhsOtherValid = 31
    }
}

/*
 * Names alert cause codes, mostly Other variants and contamination, with explicit values that are
 * not in sequence.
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
        PhsOtherValid = 31,
    }
}

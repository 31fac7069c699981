/*
 * Validation is 0, the default, then TypeConversion 1 and Other 2.
 */
namespace FenteVo.Source.UI
{
    public enum ModelErrorType
    {
        Validation,
        TypeConversion,
        Other
    }
}

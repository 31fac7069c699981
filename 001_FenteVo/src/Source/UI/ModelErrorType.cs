/*
 * Enum of three members with implicit values 0 to 2; default is Validation.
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

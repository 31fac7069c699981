/*
 * Gives component type code 7 the name Other.
 */
namespace FenteVo.Source.Constants
{
    public enum ComponentType
    {
        Other = 7,
    }
}

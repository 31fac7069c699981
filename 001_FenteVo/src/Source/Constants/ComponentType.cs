/*
 * Component type ids; only Other, 7, is named.
 */
namespace FenteVo.Source.Constants
{
    public enum ComponentType
    {
        Other = 7
    }
}

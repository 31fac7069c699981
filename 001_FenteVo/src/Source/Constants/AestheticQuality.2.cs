/*
 * Gives aesthetic quality code 4 the name Other, for comparisons.
 */
namespace FenteVo.Source.Constants
{
    public enum AestheticQuality
    {
        Other = 4,
    }
}

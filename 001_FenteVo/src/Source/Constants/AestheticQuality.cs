/*
 * Aesthetic quality codes; only Other, 4, is named here.
 */
namespace FenteVo.Source.Constants
{
    public enum AestheticQuality
    {
        Other = 4
    }
}

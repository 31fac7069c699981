/*
 * Gives facility type code 7 the name Other, for comparisons.
 */
namespace FenteVo.Source.Constants
{
    public enum FacilityType
    {
        Other = 7,
    }
}

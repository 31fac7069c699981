/*
 * Gives laboratory code 6 the name Other, for comparisons.
 */
namespace FenteVo.Source.Constants
{
    public enum Laboratory
    {
        Other = 6,
    }
}

/*
 * Ranks scope levels in ascending order: Basic 1, Intermediate 2, Advanced 3.
 */
namespace FenteVo.Source.Constants
{
    public enum FfsScope
    {
        Basic = 1,
        Intermediate = 2,
        Advanced = 3,
    }
}

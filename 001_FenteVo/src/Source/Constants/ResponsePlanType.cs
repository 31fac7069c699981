/*
 * Sop is 1 and Cmp implicitly 2; the IUtilityService plan queries take this type.
 */
namespace FenteVo.Source.Constants
{
    public enum ResponsePlanType
    {
        Sop = 1,
        Cmp
    }
}

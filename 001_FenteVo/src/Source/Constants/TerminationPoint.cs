/*
 * Names the Other termination-point code for each drill kind.
 */
namespace FenteVo.Source.Constants
{
    public enum TerminationPoint
    {
        EsmDrillOther = 5,
        ScDrillOther = 10,
        CcsDrillOther = 16,
        WqmDrillOther = 20,
        PhsDrillOther = 27

    }
}

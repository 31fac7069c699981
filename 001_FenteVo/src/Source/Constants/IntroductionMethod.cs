/*
 * Names the Other introduction-method code for each exercise kind, spaced four apart from 5 to 25.
 */
namespace FenteVo.Source.Constants
{
    public enum IntroductionMethod
    {
        EsmDrillOther   = 5,
        CcsDrillOther   = 9,
        WqmDrillOther   = 13,
        PhsDrillOther   = 17,
        FullScaleOther  = 21,
        FunctionalOther = 25
    }
}

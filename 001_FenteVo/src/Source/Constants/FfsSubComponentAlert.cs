/*
 * Sub-component alerts grouped by scope level: Basic holds 1 and 3, Intermediate runs 4 to 8,
 * Advanced 9 to 13, each in Wqm, Ccs, Phs, Sce, Other order.
 */
namespace FenteVo.Source.Constants
{
    public enum FfsSubComponentAlert
    {
        BasicWqm = 1,
        BasicCcs = 3,

        IntermediateWqm = 4,
        IntermediateCcs = 5,
        IntermediatePhs = 6,
        IntermediateSce = 7,
        IntermediateOther = 8,

        AdvancedWqm = 9,
        AdvancedCcs = 10,
        AdvancedPhs = 11,
        AdvancedSce = 12,
        AdvancedOther = 13
    }
}

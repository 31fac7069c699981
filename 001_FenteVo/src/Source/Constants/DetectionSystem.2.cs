/*
 * Numbers six detection systems 1 through 6 with explicit values.
 */
namespace FenteVo.Source.Constants
{
    public enum DetectionSystem
    {
        N911 = 1,
        Ems = 2,
        Ed = 3,
        Pcc = 4,
        Otc = 5,
        Pcp = 6
    }
}

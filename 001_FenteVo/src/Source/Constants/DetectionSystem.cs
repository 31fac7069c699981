/*
 * Detection system ids 1 to 6, named by short codes.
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

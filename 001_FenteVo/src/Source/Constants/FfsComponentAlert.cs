/*
 * Numbers component alerts in steps of ten, from Wqm 10 to Other 60.
 */
namespace FenteVo.Source.Constants
{
    public enum FfsComponentAlert
    {
        Wqm = 10,
        Ccs = 20,
        Phs = 30,
        Esm = 40,
        Sc = 50,
        Other= 60
    }
}

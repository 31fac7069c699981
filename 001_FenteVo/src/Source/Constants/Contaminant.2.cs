/*
 * Gives contaminant code 47 the name TtxScOther.
 */
namespace FenteVo.Source.Constants
{
    public enum Contaminant
    {
        TtxScOther = 47,
    }
}

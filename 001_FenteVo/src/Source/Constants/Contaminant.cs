/*
 * Contaminant ids; only the SC tabletop Other value, 47, is named.
 */
namespace FenteVo.Source.Constants
{
    public enum Contaminant
    {
        TtxScOther = 47
    }
}

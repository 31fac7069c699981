/*
 * Gives response partner code 3 the name Other.
 */
namespace FenteVo.Source.Constants
{
    public enum ResponsePartner
    {
        Other = 3,
    }
}

/*
 * Role categories numbered implicitly from Team = 1, so UtilityIncCmdSysPersonnel is 11; inserting
 * a member renumbers every one after it.
 */
namespace FenteVo.Source.Constants
{
    public enum RoleType
    {
        Team = 1,
        Player,
        Observer,
        UtilityPlayer,
        ResponsePartnerAgencyPlayer,
        UtilityPersonnel,
        LocalResponsePartnerAgency,
        StateResponsePartnerAgency,
        FederalResponsePartnerAgency,
        UtilityCompSpecPersonnel,
        UtilityIncCmdSysPersonnel
    }
}

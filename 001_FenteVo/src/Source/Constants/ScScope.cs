/*
 * Scope choices 1 to 5; the combined scopes have their own codes rather than bit unions, since 1|3
 * gives 3, not 4.
 */
namespace FenteVo.Source.Constants
{
    public enum ScScope
    {
        UtilitySiteCharacterization = 1,
        UtilityResponsePartnerAgencySiteCharacterization = 2,
        LaboratorySampleAnalysis = 3,
        UtilitySiteCharacterizationAndLaboratorySampleAnalysis = 4,
        UtilityResponsePartnerAgencySiteCharacterizationAndLaboratorySampleAnalysis = 5,
    }
}

/*
 * Maps alarm type names to fixed integer codes, grouped by prefixes such as Esm, Sc, FullScale,
 * Funtional and Ttx. Every value is explicit and the list is not in numeric order, so only the
 * numbers carry meaning when comparing or casting.
 */
namespace FenteVo.Source.Constants
{
    public enum AlarmType
    {
        EsmWitnessAccount = 1,
        EsmVerbalThreat = 2,
        EsmIntrusion = 3,
        EsmOther = 4,
        NoVideoOther = 13,
        ScWqm = 14,
        ScCcs = 15,
        ScPhs = 16,
        ScEsm = 17,
        ScWqmOther = 25,
        ScEsmOther = 33,
        CcsOther = 41,
        FullScaleOther = 49,
        FunctionalOther = 57,
        FullScaleEsmOther = 61,
        FuntionalEsmOther = 74,
        FullScaleEsmWitnessAccount = 58,
        FuntionalEsmWitnessAccount = 71,
        FullScaleEsmVerbalThreat = 59,
        FuntionalEsmVerbalThreat = 72,
        FullScaleEsmIntrusion = 60,
        FuntionalEsmIntrusion = 73,
        FullScaleNoVideoOther = 70,
        FuntionalNoVideoOther = 83,
        /// <summary>
        /// FullScaleCcsOther reuses 49 and FuntionalCcsOther reuses 57, so each equals
        /// FullScaleOther or FunctionalOther, and a cast from 49 or 57 cannot tell the pair apart.
        /// </summary>
        FullScaleCcsOther = 49,
        FuntionalCcsOther = 57,
        FullScalePhsOther = 90,
        FunctionalPhsOther = 97,
        TtxEsmIntrusion = 100,
        TtxEsmOther = 101,
        TtxNoVideoOther = 110,
        TtxCcsOther = 119,
        TtxCmCcsOther = 127,
        TtxCmPhsOther = 135,
        TtxCmEsmOther = 180,
        TtxCmEsmIntrusion = 138,
        TtxCmEsmNoVideoOther = 150,
        TtxScWqm = 159,
        TtxScCcs = 160,
        TtxScPhs = 161,
        TtxScEsm = 162,
        TtxScWqmOther = 170,
        TtxScCcsOther = 174,
        TtxScEsmOther = 179
    }
}

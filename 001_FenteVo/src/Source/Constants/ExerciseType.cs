/*
 * Lists exercise types numbered implicitly from EsmDrill = 1, each following member one higher, so
 * CcsDrill is 2 and CcsCmTtx is 34. Inserting or reordering a member shifts every later value.
 */
namespace FenteVo.Source.Constants
{
    public enum ExerciseType
    {
        EsmDrill = 1,
        CcsDrill,
        PhsDrill,
        ScDrill,
        WqmDrill,
        CmpWorkshop,
        IcsWorkshop,
        OsWorkshop,
        RpiWorkshop,
        TldWorkshop,
        FullScale,
        Functional,
        CmSeminar,
        PritavikOrientationSeminar,
        PritavikOutreachSeminar,
        PritavikTrainingProgramSeminar,
        IcsSeminar,
        NimsSeminar,
        OsSeminar,
        RpiSeminar,
        ScSeminar,
        EsmFullScale,
        EsmFunctional,
        PhsFullScale,
        PhsFunctional,
        EsmTtx,
        PhsTtx,
        CcsTtx,
        ScTtx,
        WqmTtx,
        CmpTtx,
        EsmCmTtx,
        PhsCmTtx,
        CcsCmTtx
    }
}

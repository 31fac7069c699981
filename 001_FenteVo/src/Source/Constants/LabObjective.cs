/*
 * Numbers four lab objectives 1 to 4, the same values as the ScLab members of Objective.
 */
namespace FenteVo.Source.Constants
{
    public enum LabObjective
    {
        SampleReceiptDisposition    = 1,
        LabAnalyticalMethod         = 2,
        MethodLabCoordLiaison       = 3,
        ResultsReportProcedure      = 4
    }
}

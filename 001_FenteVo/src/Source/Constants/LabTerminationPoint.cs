/*
 * Numbers three option choices 1 to 3, with Other as 4.
 */
namespace FenteVo.Source.Constants
{
    public enum LabTerminationPoint
    {
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
        Other = 4
    }
}

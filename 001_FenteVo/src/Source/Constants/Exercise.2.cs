/*
 * Numbers exercise categories 1 to 5; None is 0, the value an unset field of this type holds.
 */
namespace FenteVo.Source.Constants
{
    public enum Exercise
    {
        None = 0,
        Drill = 1,
        Seminar = 2,
        Workshop = 3,
        FullScaleFunctional = 4,
        TableTop = 5
    }
}

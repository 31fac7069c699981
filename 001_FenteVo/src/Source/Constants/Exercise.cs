/*
 * Exercise kinds, with None as 0 and TableTop as 5.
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

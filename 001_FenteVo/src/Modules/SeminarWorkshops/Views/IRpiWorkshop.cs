/*
 * Marker view for the RPI Workshop; it adds no members to IExercise.
 */
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
    public interface IRpiWorkshop : IExercise
    {
    }
}

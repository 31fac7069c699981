/*
 * Marker view for the CM Seminar; it adds no members to IExercise.
 */
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
    public interface ICmSeminar : IExercise
    {
    }
}

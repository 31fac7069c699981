/*
 * Empty PHS drill view contract; all its members come from IExercise.
 */
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.Drills.Views
{
    public interface IPhsDrill : IExercise
    {
    }
}

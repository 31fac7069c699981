/*
 * Adds no members to IExercise; it only gives the view its own type.
 */
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IWqmTtx : IExercise
    {
    }
}

/*
 * An IExercise view contract that adds no members of its own.
 */
using FenteVo.Modules.Shared.Views;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public interface IFfs : IExercise
    {
    }
}

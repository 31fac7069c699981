/*
 * Reports whether an exercise with the given title already exists.
 */
namespace FenteVo.Modules.Shared.Services
{
    public interface IExerciseTitleService
    {
        bool ExistsExerciseWithTitle(string title);
    }
}

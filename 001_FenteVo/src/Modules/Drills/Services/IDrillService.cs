using FenteVo.Modules.Shared.Services;

namespace FenteVo.Modules.Drills.Services
{
    /// <summary>
    /// The drill service as the drill helpers and document helpers see it: the exercise lookups,
    /// participant and role queries, the repository's Insert and SubmitChanges, and the title check
    /// of the new-drill popup.
    /// </summary>
    public interface IDrillService : IExerciseService, IExerciseTitleService
    {
    }
}

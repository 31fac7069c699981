using FenteVo.Modules.Shared.Services;

namespace FenteVo.Modules.Drills.Services
{
    /// <summary>
    /// The drill service as the drill helpers and document helpers see it: the exercise lookups,
    /// participant and role queries, and the repository's Insert and SubmitChanges.
    /// </summary>
    public interface IDrillService : IExerciseService
    {
    }
}

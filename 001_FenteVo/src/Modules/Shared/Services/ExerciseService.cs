using System.Linq;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed.Querying;

namespace FenteVo.Modules.Shared.Services
{
    /// <summary>
    /// Repository-backed service shared by the exercise types.
    /// </summary>
    public class ExerciseService : Repository, IExerciseService
    {
        private PritavikParticipant GetParticipant(ParticipantRoleViewModel viewModel)
        {
            // Returns null when no participant has the view model's id.
            var participant = Participants.FirstOrDefault(x => x.Id == viewModel.ParticipantId);

            return participant;
        }

    }
}

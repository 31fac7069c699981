/*
 * Finds the participant record whose Id equals the view model's ParticipantId, or null when none
 * exists.
 */
using System.Linq;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;
using Mindscape.LightSpeed.Querying;

namespace FenteVo.Modules.Shared.Services
{
    public partial class ExerciseService : Repository, IExerciseService
    {
        private PritavikParticipant GetParticipant(ParticipantRoleViewModel viewModel)
        {
            // UnitOfWork must be a ModelUnitOfWork, or this cast throws.
            var participant = ((ModelUnitOfWork)this.UnitOfWork).PritavikParticipants.FirstOrDefault(x => x.Id == viewModel.ParticipantId);

            return participant;
        }

    }
}

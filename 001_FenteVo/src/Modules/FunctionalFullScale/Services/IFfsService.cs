/*
 * Service contract for functional and full-scale exercises, adding component alert, site
 * characterization, participant and role access to the shared exercise, FfsModel and title
 * services.
 */
using System.Collections.ObjectModel;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Modules.FunctionalFullScale.Models;

namespace FenteVo.Modules.FunctionalFullScale.Services
{
    public interface IFfsService : Shared.Services.IExerciseService, Shared.Services.IExerciseModelService<FfsModel>, Shared.Services.IExerciseTitleService
    {
        ObservableCollection<PritavikComponentAlert> GetPritavikComponentAlerts();
        ObservableCollection<PritavikFfsScEvidence> GetFfsSiteCharacterizations();
        /// <summary>
        /// Builds participant view models of one role type for an exercise id, using the utility
        /// participant list the caller supplies.
        /// </summary>
        ObservableCollection<ParticipantRoleViewModel> GetParticipants(RoleType type, int ffsId, System.Collections.Generic.List<PritavikUtilityParticipant> utilityParticipants);
        PritavikRole GetRole(int roleTypeId, FfsModel model, PritavikParticipant participant);
        void DeleteFfsParticipant(int ffsId, ParticipantRoleViewModel pViewModel);
    }
}

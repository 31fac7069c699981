/*
 * Seminar and workshop service: the shared exercise, SwModel and title operations, plus removal of
 * one participant from an exercise by id.
 */
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Source.Models;

namespace FenteVo.Modules.SeminarWorkshops.Services
{
    public interface ISwService : Shared.Services.IExerciseService, Shared.Services.IExerciseModelService<SwModel>, Shared.Services.IExerciseTitleService
    {
        void DeleteSwParticipant(int swId, ParticipantRoleViewModel pViewModel);
    }
}

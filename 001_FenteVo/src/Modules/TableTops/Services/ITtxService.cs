/*
 * Base contract for tabletop services. Unlike IExerciseModelService, its model calls act on a
 * caller-supplied TtxModel and return nothing, with create and load also taking the ExerciseType;
 * the typed tabletop services add IExerciseModelService on top.
 */
using System.Collections.ObjectModel;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.TableTops.Services
{
    public interface ITtxService : Shared.Services.IExerciseService, Shared.Services.IExerciseTitleService
    {
        void CreateModel(Models.TtxModel model, ExerciseType type);
        /// <summary>
        /// The record to load is passed in as a PritavikTtx, not looked up by id.
        /// </summary>
        void LoadModel(TtxModel model, PritavikTtx ttx, ExerciseType type);
        void InsertModel(TtxModel model);
        void UpdateModel(TtxModel model);
        /// <summary>
        /// Removes one participant from the tabletop whose id is ttId.
        /// </summary>
        void DeleteTtxParticipant(int ttId, ParticipantRoleViewModel pViewModel);
        ObservableCollection<ParticipantRoleViewModel> GetParticipants(RoleType type, int ttxId, System.Collections.Generic.List<PritavikUtilityParticipant> utilityParticipants);
    }
}

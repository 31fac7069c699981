/*
 * Builds an SwModel for an exercise id from the stored row, its participant and other-participant
 * lists and its objectives, and on save stores the objectives and sends a title update. The add
 * and remove methods change the exercise's participant link collection without calling any save.
 * The Can methods test the model's view-model lists by participant id and utility id.
 */
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.EventParameters;
using FenteVo.Source.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using FluentValidation;

namespace FenteVo.Modules.SeminarWorkshops.Services
{
    public class SwService : ExerciseService,
                                   ISwService
    {
        #region Methods

        /// <summary>
        /// Gets Sw model based on the specified exercise id.
        /// </summary>
        /// <param name="exerciseId">The exercise id.</param>
        /// <returns></returns>
        public SwModel GetExerciseModel(int exerciseId)
        {
            var model = new SwModel();
            // FirstOrDefault gives null for an unknown id, and the populate steps below then throw
            // when they read model.Sw.
            model.Sw = Context.PritavikSws.FirstOrDefault(l => l.Id == exerciseId);

            // Participants are filled before the other participants, and both steps append to the
            // model's lists.
            PopulateParticipants(model);
            PopulateOtherParticipants(model);
            PopulateExerciseGoalObjectives(model);
           
            return model;
        }

        /// <summary>
        /// Saves the specified m.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public void SaveExerciseModel(SwModel model)
        {
            // Objectives are saved before the title notification, which carries the exercise id,
            // module id and name.
            SaveExerciseGoalObjectives(model.TopObjectives, model.Sw.Id);

            var parameter = new ExerciseTitleParameter
            {
                ExerciseId = model.Sw.Id,
                ModuleId = model.Sw.ModuleId,
                Title = model.Sw.ExerciseName
            };

            NotifyOfTitleUpdate(parameter);
        }

        /// <summary>
        /// Adds the participant.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="item">The item.</param>
        public void AddParticipant(SwModel model, 
            ParticipantRoleViewModel item)
        {
            // Unknown participant or role ids leave p or role null. The .Id read on the model's
            // UtilityParticipants entry throws if the participant has no entry in this utility.
            var p = Context.PritavikParticipants.FirstOrDefault(l => l.Id == item.ParticipantId);
            var role = Context.PritavikRoles.FirstOrDefault(l => l.Id == item.RoleId);

            var participant = new PritavikSwParticipant
                {
                    SwId = model.Sw.Id,
                    RoleId = item.RoleId,
                    UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(l => l.ParticipantId == item.ParticipantId && 
                                                                  l.UtilityId == model.Sw.UtilityId).Id
                };

            // The link is added to the collection before the participant is attached and its
            // current values applied, and no save is called here.
            participant.Role = role;
            participant.UtilityParticipant = Context.PritavikUtilityParticipants.FirstOrDefault(l => l.Id == participant.UtilityParticipantId);
            participant.UtilityParticipant.Participant = p;
            model.Sw.PritavikSwParticipants.Add(participant);
            Context.PritavikParticipants.Attach(p);
            Context.PritavikParticipants.ApplyCurrentValues(p);
        }

        /// <summary>
        /// Removes the participant.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="item">The item.</param>
        public void RemoveParticipant(SwModel model, 
            ParticipantRoleViewModel item)
        {
            // The match comes from UtilityParticipants, whose Id is the same utility-participant
            // id that AddParticipant stores on link rows.
            var participant = model.UtilityParticipants.FirstOrDefault(l => l.ParticipantId == item.ParticipantId &&
                                                                  l.UtilityId == model.Sw.UtilityId);

            // participant.Id throws NullReferenceException if the participant has no
            // utility-participant entry for this utility.
            PritavikSwParticipant swParticipant = model.Sw.PritavikSwParticipants.FirstOrDefault(sw => sw.SwId == model.Sw.Id && sw.RoleId == item.RoleId
                                                                                             && sw.UtilityParticipantId == participant.Id);
            model.Sw.PritavikSwParticipants.Remove(swParticipant);
        }
        /// <summary>
        /// Determines whether this instance can add participant the specified m.
        /// </summary>
        /// <param name="m">The m.</param>
        /// <param name="item">The item.</param>
        /// <returns>
        ///   <c>true</c> if this instance can add participant the specified m; otherwise, <c>false</c>.
        /// </returns>
        public bool CanAddParticipant(SwModel m, 
            ParticipantRoleViewModel item)
        {
            // All returns true on an empty Participants list, so the first participant can be
            // added.
            return m.Participants.All(l => l.ParticipantId != item.ParticipantId &&
                                                          l.UtilityId == m.Sw.UtilityId);
        }

        /// <summary>
        /// Determines whether this instance [can add non participant] [the specified m].
        /// </summary>
        /// <param name="m">The m.</param>
        /// <param name="newParticipant">The new participant.</param>
        public bool CanAddNonParticipant(SwModel m, 
            ParticipantRoleViewModel newParticipant)
        {
            return m.OtherParticipants.All(l => l.ParticipantId != newParticipant.ParticipantId &&
                                                          l.UtilityId == m.Sw.UtilityId);
        }

        /// <summary>
        /// Determines whether this instance [can remove non participant] [the specified m].
        /// </summary>
        /// <param name="m">The m.</param>
        /// <param name="item">The item.</param>
        public bool CanRemoveNonParticipant(SwModel m, 
            ParticipantRoleViewModel item)
        {
            // This is true when a listed other participant matches both the participant id and
            // this exercise's utility, and false on an empty list.
            return m.OtherParticipants.Any(l => l.ParticipantId == item.ParticipantId &&
                                                  l.UtilityId == m.Sw.UtilityId);
        }

        /// <summary>
        /// Determines whether this instance [can remove participant] [the specified m].
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="item">The item.</param>
        /// <returns>
        ///   <c>true</c> if this instance can remove participant the specified m; otherwise, <c>false</c>.
        /// </returns>
        public bool CanRemoveParticipant(SwModel model, 
            ParticipantRoleViewModel item)
        {
            // A null item throws once the list has an entry, because the predicate reads
            // item.ParticipantId.
            return model.Participants.Any(l => l.ParticipantId == item.ParticipantId &&
                                                  l.UtilityId == model.Sw.UtilityId);
        }

        /// <summary>
        /// Each link row of the exercise becomes a view model. Here the links are not filtered by
        /// exercise id, and the role and participant navigations must be set.
        /// </summary>
        private void PopulateParticipants(SwModel model)
        {
            var swParts = model.Sw.PritavikSwParticipants.ToArray();
            foreach (var p in swParts)
            {

                model.Participants.Add(new ParticipantRoleViewModel
                                {
                                    ParticipantId = p.UtilityParticipant.Participant.Id,
                                    RoleId = p.RoleId,
                                    UtilityId = model.Sw.UtilityId,
                                    ParticipantName = p.UtilityParticipant.Participant.ParticipantName,
                                    RoleName = p.Role.Name,
                                    Organization = p.UtilityParticipant.Participant.Organization,
                                    Email = p.UtilityParticipant.Participant.Email,
                                    Phone = p.UtilityParticipant.Participant.Phone
                                });
            }
        }

        /// <summary>
        /// Uses the same selection as FfsService.LoadOtherParticipants: the utility participants
        /// with role OtherPlayingAgency that are not yet linked to this exercise under that role.
        /// Example: if utility participants 10 and 11 both have that role and 10 is linked under
        /// it, only 11 is listed.
        /// </summary>
        private void PopulateOtherParticipants(SwModel model)
        {
            var swParts = model.Sw.PritavikSwParticipants.ToArray();
            List<int> participantIds = new List<int>();
            // The cast requires the Role.OtherPlayingAgency enum value to equal that role row's
            // id.
            List<int> otherRoles = new List<int>(new int[] { (int)(Role.OtherPlayingAgency) });

            // Both lookups are read into lists once, so the searches made for each link below run
            // in memory.
            var availablePritavikUtilityParticipants = Context.PritavikUtilityParticipants.Where(x => x.UtilityId == model.Sw.UtilityId).ToList();
            var availablePritavikRoles = Context.PritavikRoles.Where(x => otherRoles.Contains(x.Id)).ToList();

            participantIds.AddRange(from p in swParts
                                    let up = availablePritavikUtilityParticipants.FirstOrDefault(x => x.Id == p.UtilityParticipantId)
                                    let rol = up == null ? null : availablePritavikRoles.FirstOrDefault(l => l.Id == p.RoleId && p.UtilityParticipantId == up.Id)
                                    where rol != null
                                    select p.UtilityParticipant.Id);

            var xParts = from f in availablePritavikUtilityParticipants
                            where !participantIds.Contains(f.Id) && f.UtilityId == model.Sw.UtilityId && otherRoles.Contains(f.RoleId)
                            select f;

            foreach (PritavikUtilityParticipant p in xParts)
            {
                model.OtherParticipants.Add(new ParticipantRoleViewModel
                {
                    ParticipantId = p.Participant.Id,
                    RoleId = p.RoleId,
                    UtilityId = model.Sw.UtilityId,
                    ParticipantName = p.Participant.ParticipantName,
                    RoleName = p.Role.Name,
                    Organization = p.Participant.Organization,
                    Email = p.Participant.Email,
                    Phone = p.Participant.Phone
                });
            }
        }
        #endregion
    }
}

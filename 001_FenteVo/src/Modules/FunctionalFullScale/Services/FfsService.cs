/*
 * Loads, saves and edits a functional full-scale exercise record through the Context inherited
 * from ExerciseService. GetExerciseModel loads the exercise and its related tables into the
 * context. It then fills the model's selections, component alerts, objectives, locations and
 * participant lists. SaveExerciseModel writes the phase and scenario back, replaces the exercise's
 * stored component alerts with the model's persistable ones, saves objectives and sends a title
 * update. The participant methods add or remove exercise-participant link rows, and the Can
 * methods check the model's view-model lists by participant id and utility id.
 */
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Validators;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.Shared.Validators;
using FenteVo.Source.EventParameters;
using FenteVo.Source.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using FluentValidation;

namespace FenteVo.Modules.FunctionalFullScale.Services
{
    /// <summary>
    /// Every method works through the inherited Context. AddParticipant saves at once, while
    /// RemoveParticipant only removes and marks the link and calls no save itself.
    /// </summary>
    public class FfsService : ExerciseService,
                                   IFfsService
    {
        #region Methods

        /// <summary>
        /// Gets the exercise model.
        /// </summary>
        /// <param name="exerciseId">The exercise id.</param>
        /// <returns></returns>
        public FfsModel GetExerciseModel(int exerciseId)
        {
            // First throws when no exercise has this id, so callers must pass an id that exists.
            var model = new FfsModel { Ffs = Context.PritavikFfses.First(f => f.Id == exerciseId) };
            var ffs = model.Ffs;

            // The related collections and lookup tables are loaded before the selections below
            // read them. The scenario line reads element 0, so the exercise needs at least one
            // scenario detail.
            ffs.PritavikFfsSceDetails.Load();
            ffs.PritavikFfsPhs.Load();
            ffs.PritavikUtility.Load();
            Context.PritavikTtxEsms.Load();
            Context.PritavikAlarmTypes.Load();
            Context.PritavikRoleTypes.Load();
            Context.PritavikFfsScEvidences.Load();
            Context.PritavikIntroductionMethods.Load();

            model.SelectedScenario = ffs.PritavikFfsSceDetails[0].FfsScEvidence;
            // SelectedArea starts as Region.NoVideo, and LoadLocations below then adds the stored
            // regions through model.AddRegion.
            model.SelectedArea = Region.NoVideo;
            model.SelectedIntroMethod = model.FfsPhs.IntroductionMethod;
            model.SelectedIcs = model.FfsPhs.IsIcsUtilized;
            model.SelectedIsm = model.FfsPhs.IsIcsUtilized;
            // Every stored component alert row for this exercise is wrapped in a
            // ComponentAlertInfo for the page to edit.
            model.ComponentInfos = GetComponentInfos(exerciseId);

            // LoadParticipants and LoadOtherParticipants append to the model's lists rather than
            // replace them, so they run once, on this newly created model.
            PopulateExerciseGoalObjectives(model);
            LoadLocations(model);
            LoadParticipants(model);
            LoadOtherParticipants(model);

            return model;
        }

        /// <summary>
        /// Saves the exercise model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <returns></returns>
        public void SaveExerciseModel(FfsModel model)
        {
            // The scenario evidence and the introduction method are read again from Context by
            // their stored ids and assigned back below. Both ids are read with .Value, which
            // throws if the nullable id has no value, so both selections must be made before
            // saving.
            var ffs = model.Ffs;
            var ffsSceEvidence = Context.PritavikFfsScEvidences.FirstOrDefault(x => x.Id == ffs.PritavikFfsSceDetails[0].FfsScEvidenceId.Value);
            var introductionMethod = Context.PritavikIntroductionMethods.FirstOrDefault(x => x.Id == model.FfsPhs.IntroductionMethodId.Value);

            // The ICS choice from the page is copied onto the phase record before that record is
            // added to the exercise.
            model.FfsPhs.IsIcsUtilized = model.SelectedIcs;

            // FfsId is set first so that the phase row added on the next line links to this
            // exercise.
            model.FfsPhs.FfsId = ffs.Id;
            ffs.PritavikFfsPhs.Add(model.FfsPhs);
            model.FfsPhs.IntroductionMethod = introductionMethod;
            ffs.PritavikFfsSceDetails[0].FfsScEvidence = ffsSceEvidence;
            // This save commits the exercise and phase edits before the alert and objective steps,
            // which save on their own.
            Context.SaveChanges();

            // The stored alerts for this exercise are deleted first and then the model's
            // persistable alerts are added. Afterwards the stored set matches the model.
            SaveComponentAlerts(model.ComponentInfos, ffs.Id);

            SaveExerciseGoalObjectives(model.TopObjectives, ffs.Id);

            var parameter = new ExerciseTitleParameter
            {
                ExerciseId = ffs.Id,
                ModuleId = ffs.ModuleId,
                Title = ffs.ExerciseName
            };

            // The title notification is sent last, after every save, with the exercise id, module
            // id and exercise name.
            NotifyOfTitleUpdate(parameter);
        }

        /// <summary>
        /// Validates the page.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="pageNumbers">The page numbers.</param>
        /// <returns></returns>
        public bool ValidatePage(FfsModel model, int[] pageNumbers)
        {
            // A new validator is built on each call and pageNumbers is handed to its Validate
            // overload. Only IsValid is returned, and the individual errors are dropped.
            var ffsValidator = new FfsModelValidator();
            var validationResult = ffsValidator.Validate(model, pageNumbers);

            return validationResult.IsValid;
        }

        /// <summary>
        /// Adds the participant.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="item">The item.</param>
        public void AddParticipant(FfsModel model, 
            ParticipantRoleViewModel item)
        {
            // Both lookups use FirstOrDefault, so an unknown participant id or role id leaves p or
            // role null.
            var p = Context.PritavikParticipants.FirstOrDefault(l => l.Id == item.ParticipantId);
            var role = Context.PritavikRoles.FirstOrDefault(l => l.Id == item.RoleId);

            // UtilityParticipantId comes from the model's UtilityParticipants entry for this
            // participant in the exercise's utility. Reading .Id throws NullReferenceException if
            // there is no such entry.
            var participant = new PritavikFfsParticipant
                {
                    FfsId = model.Ffs.Id,
                    RoleId = item.RoleId,
                    UtilityParticipantId = model.UtilityParticipants.FirstOrDefault(l => l.ParticipantId == item.ParticipantId &&
                                                                  l.UtilityId == model.Ffs.UtilityId).Id
                };

            // The role and the utility participant are set as navigation properties on the new
            // link, and the participant found above is hung under the utility participant.
            participant.Role = role;
            participant.UtilityParticipant = Context.PritavikUtilityParticipants.FirstOrDefault(x => x.Id == participant.UtilityParticipantId);
            participant.UtilityParticipant.Participant = p;

            // The participant found above is attached to Context and its current values are
            // applied to it, before the link is added.
            Context.PritavikParticipants.Attach(p);
            Context.PritavikParticipants.ApplyCurrentValues(p);

            // The link is added to the exercise's collection and saved right away.
            model.Ffs.PritavikFfsParticipants.Add(participant);
            Context.SaveChanges();
        }

        /// <summary>
        /// Removes the participant.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="item">The item.</param>
        public void RemoveParticipant(FfsModel model, 
            ParticipantRoleViewModel item)
        {
            var participant = model.Participants.FirstOrDefault(l => l.ParticipantId == item.ParticipantId &&
                                                                  l.UtilityId == model.Ffs.UtilityId);

            PritavikFfsParticipant ffsParticipant =
                model.Ffs.PritavikFfsParticipants.FirstOrDefault(
                    ffs =>
                    ffs.FfsId == model.Ffs.Id && ffs.RoleId == item.RoleId &&
                    ffs.UtilityParticipantId == participant.Id);

            // When no link matches the role and the utility participant, the method does nothing.
            // Otherwise the link leaves the exercise's collection and is marked for deletion, with
            // no save called here.
            if (ffsParticipant != null)
            {
                model.Ffs.PritavikFfsParticipants.Remove(ffsParticipant);
                Context.PritavikFfsParticipants.Attach(ffsParticipant);
                Context.PritavikFfsParticipants.DeleteOnSubmit(ffsParticipant);
            }
        }
        /// <summary>
        /// Determines whether this instance can add participant the specified m.
        /// </summary>
        /// <param name="m">The m.</param>
        /// <param name="item">The item.</param>
        /// <returns>
        ///   <c>true</c> if this instance can add participant the specified FFS model; otherwise, <c>false</c>.
        /// </returns>
        public bool CanAddParticipant(FfsModel m, 
            ParticipantRoleViewModel item)
        {
            // The result stays false for a null item or a participant id of -1. Otherwise it is
            // true only when no listed participant has the same participant id in the exercise's
            // utility.
            bool result = false;
            
            if (item != null && item.ParticipantId != -1)
            {
                result = !m.Participants.Any(
                                l => l.ParticipantId == item.ParticipantId &&
                           l.UtilityId == m.Ffs.UtilityId);
            }

            return result;
        }

        /// <summary>
        /// Determines whether this instance [can add non participant] [the specified m].
        /// </summary>
        /// <param name="m">The m.</param>
        /// <param name="newParticipant">The new participant.</param>
        public bool CanAddNonParticipant(FfsModel m, 
            ParticipantRoleViewModel newParticipant)
        {
            // All returns true on an empty OtherParticipants list, so with no other participants
            // listed this check passes.
            return m.OtherParticipants.All(l => l.ParticipantId != newParticipant.ParticipantId &&
                                                          l.UtilityId == m.Ffs.UtilityId);
        }

        /// <summary>
        /// Determines whether this instance [can remove non participant] [the specified m].
        /// </summary>
        /// <param name="m">The m.</param>
        /// <param name="item">The item.</param>
        public bool CanRemoveNonParticipant(FfsModel m, 
            ParticipantRoleViewModel item)
        {
            // This is true when some listed other participant matches both the participant id and
            // the exercise's utility. Any returns false on an empty list.
            return m.OtherParticipants.Any(l => l.ParticipantId == item.ParticipantId &&
                                                  l.UtilityId == m.Ffs.UtilityId);
        }

        /// <summary>
        /// Determines whether this instance [can remove participant] [the specified model].
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="item">The item.</param>
        /// <returns>
        ///   <c>true</c> if this instance can remove participant the specified FFS model; otherwise, <c>false</c>.
        /// </returns>
        public bool CanRemoveParticipant(FfsModel model, 
            ParticipantRoleViewModel item)
        {
            // A null item yields false instead of throwing inside the Any predicate.
            bool result = false;
            
            if (item != null)
                result = model.Participants.Any(l => l.ParticipantId == item.ParticipantId &&
                                                  l.UtilityId == model.Ffs.UtilityId);

            return result;
        }

        /// <summary>
        /// Deletes the component alerts.
        /// </summary>
        /// <param name="ffsId">The ffs id.</param>
        public void DeleteComponentAlerts(int ffsId)
        {
            var componentAlerts = Context.PritavikFfsComponentAlerts.Where(x => x.FfsId == ffsId).ToList();
            // Only the first detail id of each alert is taken; alerts with none are skipped.
            var deleteOtherDetails = componentAlerts.Select(c => 
                c.PritavikFfsOtherDetails.Select(otherDetail => otherDetail.Id).FirstOrDefault()).Where(id => id != 0).ToList();

            // The alert ids are captured before anything is deleted, so the second loop can fetch
            // each alert again after the first submit.
            var deleteComponentAlerts = componentAlerts.Select(c => c.Id).ToList();

            // The detail rows tied to the alerts are deleted and submitted before the alerts
            // themselves, in a separate SubmitChanges.
            foreach (var other in deleteOtherDetails)
                Context.PritavikFfsOtherDetails.DeleteOnSubmit(Context.PritavikFfsOtherDetails.FirstOrDefault(d => d.Id == other));

            Context.SubmitChanges(); 
            
            foreach (var alert in deleteComponentAlerts)
                Context.PritavikFfsComponentAlerts.DeleteOnSubmit(Context.PritavikFfsComponentAlerts.FirstOrDefault(c => c.Id == alert));

            Context.SubmitChanges(); 
        }

        /// <summary>
        /// Turns each stored link of this exercise into a view model carrying the participant's
        /// contact fields and role name. p.UtilityParticipant.Participant and p.Role must be set on
        /// every link, or the property reads throw.
        /// </summary>
        private void LoadParticipants(FfsModel model)
        {
            var ffsParts = model.Ffs.PritavikFfsParticipants.Where(l => l.FfsId == model.Ffs.Id).ToList();
            foreach (var p in ffsParts)
            {
                model.Participants.Add(new ParticipantRoleViewModel
                                {
                                    ParticipantId = p.UtilityParticipant.Participant.Id,
                                    RoleId = p.RoleId,
                                    UtilityId = model.Ffs.UtilityId,
                                    ParticipantName = p.UtilityParticipant.Participant.ParticipantName,
                                    RoleName = p.Role.Name,
                                    Organization = p.UtilityParticipant.Participant.Organization,
                                    Email = p.UtilityParticipant.Participant.Email,
                                    Phone = p.UtilityParticipant.Participant.Phone
                                });
            }
        }

        /// <summary>
        /// Lists the utility's participants whose utility-participant role is OtherPlayingAgency
        /// and who are not yet linked to this exercise under that role. Example: if utility
        /// participants 10 and 11 both have that role and a link exists for 10 with that role, only
        /// 11 is added.
        /// </summary>
        private void LoadOtherParticipants(FfsModel model)
        {
            var ffsParts = model.Ffs.PritavikFfsParticipants.Where(l => l.FfsId == model.Ffs.Id).ToList();
            {
                var participantIds = new List<int>();
                // Role.OtherPlayingAgency is cast to int and matched against role row ids, so the
                // enum value must equal that role row's Id.
                var otherRoles = new List<int>(new[] { (int)Role.OtherPlayingAgency });
                // Both lookups are read into lists once with ToList, so the searches made for each
                // link below run in memory.
                var FfsPritavikUtilityParticipants = Context.PritavikUtilityParticipants.Where(x => x.UtilityId == model.Ffs.UtilityId).ToList();
                var FfsPritavikRoles = Context.PritavikRoles.Where(x => otherRoles.Contains(x.Id)).ToList();

                // This collects the utility-participant ids of the links whose utility participant
                // belongs to this utility and whose role is OtherPlayingAgency.
                participantIds.AddRange(from p in ffsParts
                                        let up = FfsPritavikUtilityParticipants.FirstOrDefault(x => x.Id == p.UtilityParticipantId)
                                        let rol = up != null ? FfsPritavikRoles.FirstOrDefault(l => l.Id == p.RoleId && p.UtilityParticipantId == up.Id) : null
                                        where rol != null
                                        select p.UtilityParticipant.Id);
                var xParts = from f in FfsPritavikUtilityParticipants
                             where !participantIds.Contains(f.Id) && f.UtilityId == model.Ffs.UtilityId && otherRoles.Contains(f.RoleId)
                             select f;

                foreach (var p in xParts)
                {
                    model.OtherParticipants.Add(new ParticipantRoleViewModel
                    {
                        ParticipantId = p.Participant.Id,
                        RoleId = p.RoleId,
                        UtilityId = model.Ffs.UtilityId,
                        ParticipantName = p.Participant.ParticipantName,
                        RoleName = p.Role.Name,
                        Organization = p.Participant.Organization,
                        Email = p.Participant.Email,
                        Phone = p.Participant.Phone
                    });
                }
            }
        }
        
        /// <summary>
        /// Each stored location row of this exercise is passed to model.AddRegion, in the order the
        /// query returns them.
        /// </summary>
        private void LoadLocations(FfsModel model)
        {
            var ffsRegion = Context.PritavikFfsLocations.Where(l => l.FfsId == model.Ffs.Id).ToList();
            foreach (var l in ffsRegion)
                model.AddRegion(l.Region);
        }

        private ComponentAlertInfo[] GetComponentInfos(int ffsId)
        {
            var alerts = Context.PritavikFfsComponentAlerts.Where(l => l.FfsId == ffsId).ToList();
            return alerts.Select(a => new ComponentAlertInfo(a)).ToArray();
        }

        /// <summary>
        /// A null alerts sequence still deletes the existing alerts and then saves nothing. Only
        /// entries whose ShouldPersist returns true are written back, one SaveComponentAlert call
        /// each.
        /// </summary>
        private void SaveComponentAlerts(IEnumerable<ComponentAlertInfo> alerts, int ffsId)
        {
            //Delete any existing alerts
            DeleteComponentAlerts(ffsId);

            if (alerts != null)
            {
                var alertList = alerts.Where(a => a.ShouldPersist()).ToList();

                //Save the new alerts
                foreach (var a in alertList)
                    SaveComponentAlert(a.AlertTypeId, ffsId, a.Statistic, a.OtherAlert);
            }
        }

        private void SaveComponentAlert(int? componentAlertId, int ffsId, int? numberOfAlert, string otherAlert)
        {
            var ca = Context.PritavikFfsComponentAlerts.FirstOrDefault(x => x.ComponentAlertOther == otherAlert);

            if (ca != null && string.Compare(ca.ComponentAlertOther, otherAlert) != 0)
                return;

            // A null componentAlertId becomes 0 through GetValueOrDefault, while a null count is
            // stored as null.
            var componentAlert = new PritavikFfsComponentAlert
            {
                ComponentAlertId = componentAlertId.GetValueOrDefault(),
                FfsId = ffsId,
                NumberOfAlert = numberOfAlert
            };

            // Blank or whitespace text leaves ComponentAlertOther unset, which also makes
            // SaveOtherDetail skip the detail row.
            if (!string.IsNullOrWhiteSpace(otherAlert))
                componentAlert.ComponentAlertOther = otherAlert;

            Context.PritavikFfsComponentAlerts.Add(componentAlert);
            // The alert is saved before its detail row is built, so each alert and each detail
            // costs one SaveChanges.
            Context.SaveChanges();

            SaveOtherDetail(componentAlert);
        }

        /// <summary>
        /// A detail row is added and saved, linked to the alert and its exercise, only when the
        /// alert carries free text.
        /// </summary>
        private void SaveOtherDetail(PritavikFfsComponentAlert alert)
        {
            if (!string.IsNullOrWhiteSpace(alert.ComponentAlertOther))
            {
                var otherDetail = new PritavikFfsOtherDetail
                {
                    FfsComponentAlert = alert,
                    FfsId = alert.FfsId
                };

                Context.PritavikFfsOtherDetails.Add(otherDetail);
                Context.SaveChanges();
            }
        }
      
        #endregion

        #region Private Methods

        #endregion
    }
}

/*
 * Adds people to a tabletop exercise under a role: response partners, general participants,
 * utility personnel and observers. Each method wraps its work in an action and hands it to
 * ExecuteOperation with a null second argument. Each action first checks whether the exercise
 * already lists the participant's utility link under the role. If it does, the action reuses that
 * link from UtilityParticipants; if not, it creates one through RepositoryService.AddParticipant.
 * It then runs the shared AddParticipantCommand with the result and refreshes the participant
 * lists. Only the response-partner path also reloads UtilityParticipants from the repository and
 * updates the response partner.
 */
using System;
using System.Linq;
using FenteVo.Modules.Shared.Helpers;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Necessary;
using FenteVo.Modules.TableTops.Services;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Commands;
using FenteVo.Source.Constants;
using FenteVo.Source.Events;
using FenteVo.Source.ExtensionMethods;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;
using FluentValidation.Validators;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class IdentifyParticipantsHelper :
        BaseViewHelper<IIdentifyParticipants, TtxModel>
    {
        #region Methods: Private

        private void AddEmergencyResponsePartner(PritavikParticipant p, PritavikRole role)
        {
            // The closure reassigns the captured p, so the command below receives either the
            // matched UtilityParticipants entry or the repository's result, not the original
            // argument.
            Action action = () =>
            {
                // When the participant does not yet belong to the exercise's utility, the inner
                // FirstOrDefault() finds nothing and the check is false.
                if (Model.TtxParticipants.Any(x =>
                                x.TtxId == Model.Ttx.Id &&
                                x.RoleId == role.Id && 
                                x.UtilityParticipantId == Model.UtilityParticipants.Where(u => u.ParticipantId == p.Id && u.UtilityId == Model.Ttx.UtilityId).FirstOrDefault()?.Id))
                    p = Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == p.Id && u.UtilityId == Model.Ttx.UtilityId);
                else
                    p = RepositoryService.AddParticipant(Model, p, role);

                // Runs only after p has been resolved, so the command gets the stored entry rather
                // than the caller's object.
                CommonCommands.AddParticipantCommand.Execute(this, p);

                RefreshParticipants();

                // UtilityParticipants is cleared and refilled from the repository, keyed by
                // ExerciseInfoModel.UtilityId, so later duplicate checks look up link ids against
                // the current rows; the check above keys on Ttx.UtilityId instead.
                Model.UtilityParticipants.Clear();
                Model.UtilityParticipants.AddRange(RepositoryService.GetUtilityParticipantsByUtilityId(Model.ExerciseInfoModel.UtilityId));

                // Called after the participant refresh and the list reload.
                ResponsePartner.UpdateResponsePartner();
                
            };

            // Nothing in the action runs until ExecuteOperation invokes it.
            ExecuteOperation(action, null);
        }
     
        /// <summary>
        /// Same reuse-or-create path as the response partner method, but UtilityParticipants is not
        /// reloaded afterwards.
        /// </summary>
        private void AddParticipant(PritavikParticipant p, PritavikRole role)
        {
            Action action = () =>
                                {
                                    // Example: exercise 5 already has a row with role 3 whose
                                    // UtilityParticipantId equals this participant's link id, so p
                                    // becomes that link and no insert happens; with role 4
                                    // instead, AddParticipant runs.
                                    if (Model.TtxParticipants.Any(x =>
                                        x.TtxId == Model.Ttx.Id &&
                                        x.RoleId == role.Id &&
                                        x.UtilityParticipantId ==
                                        Model.UtilityParticipants.Where(
                                            u =>
                                            u.ParticipantId == p.Id && u.UtilityId == Model.Ttx.UtilityId)
                                        .FirstOrDefault()?.Id))
                                        p =
                                            Model.UtilityParticipants.FirstOrDefault(
                                                u =>
                                                u.ParticipantId == p.Id && u.UtilityId == Model.Ttx.UtilityId);
                                    else p = RepositoryService.AddParticipant(Model, p, role);

                                    CommonCommands.AddParticipantCommand.Execute(this, p);
                                    RefreshParticipants();
                                };

            ExecuteOperation(action, null);
        }

        /// <summary>
        /// Takes no role argument; the role comes from the model's utility role types.
        /// </summary>
        private void AddUtilityPersonnel(PritavikParticipant p)
        {
            Action action = () =>
                                {
                                    // Takes the Role of the first utility role type with RoleType
                                    // id 1 for the exercise's utility; if none matches, role is
                                    // null and is passed to AddParticipant as is.
                                    var role =
                                        Model.UtilityRolesTypes.Where(x => x.RoleType.Id == 1 && x.UtilityId == Model.ExerciseInfoModel.UtilityId).Select(x => x.Role).FirstOrDefault(); 
                                    
                                     // Reuse needs IsPhsKeyUtilityPersonnel set on the exercise
                                     // and an existing row with the fixed role id 1, not the id of
                                     // the role found above; otherwise a new link is added.
                                     if(Model.Ttx.IsPhsKeyUtilityPersonnel && Model.TtxParticipants.Any(x =>
                                                                              x.TtxId == Model.Ttx.Id &&
                                                                              x.RoleId == 1 &&
                                                                              x.UtilityParticipantId ==
                                                                              Model.UtilityParticipants.Where(
                                                                                  u =>
                                                                                  u.ParticipantId == p.Id &&
                                                                                  u.UtilityId == Model.Ttx.UtilityId)
                                                                                  .FirstOrDefault()?.Id))
                                        p =
                                            Model.UtilityParticipants.FirstOrDefault(
                                                u => u.ParticipantId == p.Id && u.UtilityId == Model.Ttx.UtilityId);
                                    else p = RepositoryService.AddParticipant(Model, p, role);
                                    CommonCommands.AddParticipantCommand.Execute(this, p);
                                    RefreshParticipants();
                                };

            ExecuteOperation(action, null);
        }

        /// <summary>
        /// Observer variant; its body matches AddParticipant's.
        /// </summary>
        private void AddObserver(PritavikParticipant p, PritavikRole role)
        {
            Action action = () =>
            {
                if (Model.TtxParticipants.Any(x =>
                                x.TtxId == Model.Ttx.Id &&
                                x.RoleId == role.Id && 
                                x.UtilityParticipantId == Model.UtilityParticipants.Where(u => u.ParticipantId == p.Id && u.UtilityId == Model.Ttx.UtilityId).FirstOrDefault()?.Id))
                    p = Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == p.Id && u.UtilityId == Model.Ttx.UtilityId);
                else p = RepositoryService.AddParticipant(Model, p, role);

                CommonCommands.AddParticipantCommand.Execute(this, p);

                RefreshParticipants();
            };

            ExecuteOperation(action, null);
        }

        #endregion
    }
}

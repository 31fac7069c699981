/*
 * Adds exercise-participant link rows to Model.Sw for the players in NewPlayers and the
 * participants in NewOthers, each under a role found by its role-type label. A participant already
 * linked under that role is skipped. GetNonParticipantRole builds a view model for the first role
 * of a given role type. Nothing in this helper saves the context.
 */
using System.Linq;
using FenteVo.Modules.SeminarWorkshops.Models;
using FenteVo.Modules.SeminarWorkshops.Views;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Helpers
{
    public class IdentifyParticipantsHelper : BaseViewHelper<IIdentifyParticipants, SwModel>
    {
        #region Methods

        /// <summary>
        /// Adds the exercise player.
        /// </summary>
        public void AddExercisePlayer()
        {
            // The role is the first whose role type has the label EXERCISE_PARTICIPANTS.
            // ElementAt(0) throws if no role has that label, and First throws if a role's type id
            // has no row.
            var role = Context.PritavikRoles.Find(l => Context.PritavikRoleTypes.First(x => x.Id == l.RoleTypeId).Label == "EXERCISE_PARTICIPANTS").ElementAt(0);
            foreach (PritavikParticipant p in NewPlayers)
            {
                // This looks for an existing link of this exercise, role and utility participant
                // in Context. The inner FirstOrDefault(...).Id throws when the player has no
                // utility-participant entry in this utility.
                var swPart = Context.PritavikSwParticipants.Find(x => x.SwId == Model.Sw.Id &&
                                                                 x.RoleId == role.Id &&
                                                                 x.UtilityParticipantId ==
                                                                 Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == p.Id &&
                                                                                                        u.UtilityId == Model.Sw.UtilityId).Id).FirstOrDefault();
                // Only missing links are added, to Model.Sw's collection. Example: if players 3
                // and 4 are new and 3 is already linked under the role, one row is added, for 4.
                if (swPart == null)
                    Model.Sw.PritavikSwParticipants.Add(new PritavikSwParticipant
                    {
                        RoleId = role.Id,
                        UtilityParticipantId = Model.UtilityParticipants.First(u => u.ParticipantId == p.Id && u.UtilityId == Model.Sw.UtilityId).Id,
                        SwId = Model.Sw.Id
                    });
            }
            

        }



        /// <summary>
        /// Adds the other participants.
        /// </summary>
        public void AddOtherParticipants()
        {
            // These are the same steps as AddExercisePlayer, using the role whose type label is
            // OTHER_PLAYING_AGENCY and the NewOthers list.
            var role = Context.PritavikRoles.Find(l => Context.PritavikRoleTypes.First(x => x.Id == l.RoleTypeId).Label == "OTHER_PLAYING_AGENCY").ElementAt(0);
            foreach (PritavikParticipant p in NewOthers)
            {
                var swPart = Context.PritavikSwParticipants.Find(x => x.SwId == Model.Sw.Id &&
                                                                 x.RoleId == role.Id &&
                                                                 x.UtilityParticipantId ==
                                                                 Model.UtilityParticipants.FirstOrDefault(u => u.ParticipantId == p.Id &&
                                                                                                        u.UtilityId == Model.Sw.UtilityId).Id).FirstOrDefault();
                if (swPart == null)
                    Model.Sw.PritavikSwParticipants.Add(new PritavikSwParticipant
                    {
                        RoleId = role.Id,
                        UtilityParticipantId = Model.UtilityParticipants.First(u => u.ParticipantId == p.Id && u.UtilityId == Model.Sw.UtilityId).Id,
                        SwId = Model.Sw.Id
                    });
            }

            
        }

        /// <summary>
        /// Gets the non participant role.
        /// </summary>
        /// <param name="roleTypeId">The role type id.</param>
        /// <returns></returns>
        public ParticipantRoleViewModel GetNonParticipantRole(int roleTypeId)
        {
            // FirstOrDefault returns null for an unknown roleTypeId, and reading role.Name then
            // throws. When several roles share the type, the first one returned is used.
            var role = Context.PritavikRoles.FirstOrDefault(x => x.RoleTypeId == roleTypeId);
            var retVal = new ParticipantRoleViewModel
                             {
                                 RoleName = role.Name,
                                 RoleId = role.Id
                             };
            return retVal;
        }
        #endregion

        #region Private Methods



        #endregion
    }
}

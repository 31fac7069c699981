/*
 * Links a participant with a role to a tabletop exercise. It finds the participant's utility
 * entry, inserts an exercise participant row, marks the entry's role status, and may copy the role
 * name into the utility's lead description.
 */
using System.Linq;
using FenteVo.Modules.Report.Operations;
using FenteVo.Modules.Shared.Configurations;
using FenteVo.Modules.Shared.Services;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Source.Constants;
using FenteVo.Source.ExtensionMethods;
using FenteVo.Source.Models;

namespace FenteVo.Modules.TableTops.Services
{
    public class TtxService : ExerciseService, ITtxService
    {
        #region Methods: Public

        public void InsertTtxParticipant(TtxModel model, ParticipantRoleViewModel i)
        {
            // up must be found for the exercise's utility, because the following lines read its Id
            // and collections.
            PritavikUtilityParticipant up = model.UtilityParticipants.Where(x => x.ParticipantId == i.ParticipantId && x.UtilityId == model.Ttx.UtilityId).FirstOrDefault();
            var s = new PritavikTtxParticipant
                        {
                            TtxId = model.Ttx.Id,
                            RoleId = i.RoleId,
                            UtilityParticipantId = up.Id,
                            UtilityParticipant = up,
                        };

            InsertTtxParticipant(model, s);
            up.PritavikTtxParticipants.Add(s);
            // Sets the second character of RoleStatus to 'Y' before saving the entry.
            up.RoleStatus[1] = 'Y';
            Update(up);

            var role = FindById<PritavikRole>(i.RoleId);
            // Only a utility personnel role that is not a response lead writes its Name into the
            // utility's LeadDescription.
            if (role.Role == EmergencyResponseRole.UtilityPersonnelRoleName && !role.IsResponseLead)
            {
                PritavikUtility utility = FindById<PritavikUtility>(model.Ttx.UtilityId);
                utility.LeadDescription = role.Name;
                Update(utility);
            }
        }

        #endregion
    }
}

/*
 * Builds the role options: roles already held by participant roles come first, then every other
 * model role, in the model's order.
 */
using System;
using System.Linq;
using System.Windows;
using System.Linq.Expressions;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using Mindscape.LightSpeed.Querying;
using FenteVo.Source.Utilities;
using System.Collections.Generic;

namespace FenteVo.Modules.Drills.Helpers
{
    public class IdentifyParticipantsHelper : BaseViewHelper<IIdentifyParticipants, DrillModel>
    {
        private List<PritavikRole> GetAvailableOptions()
        {
            // The join yields one role per participant role, so a role held by two participants
            // appears twice.
            var query = from p in Model.ParticipantRoles
                        join r in Model.Roles on p.RoleId equals r.Id
                        select r;

         
            var sourceRoles = query.ToList();

            // The list grows inside the loop, so a role added here is found by later checks and is
            // not added again.
            foreach (var role in Model.Roles)
            {
                List<PritavikRole> sourceRoles2 = sourceRoles;
                Expression<Func<PritavikRole, bool>> predicate = u => u.Id == role.Id;
                if (sourceRoles2.FirstOrDefault(predicate.Compile()) == null)
                {
                    sourceRoles.Add(role);
                }
            }
            return sourceRoles;
        }
    }
}

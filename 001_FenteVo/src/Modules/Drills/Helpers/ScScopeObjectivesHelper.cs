/*
 * Removes a scope from the SC drill model by Id; an Id that matches no scope is ignored.
 */
using System.Linq;
using System.Collections.Generic;
using FenteVo.Modules.Drills.Models;
using FenteVo.Modules.Drills.Views;
using FenteVo.Modules.Shared.Services;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FenteVo.Source.Utilities;

namespace FenteVo.Modules.Drills.Helpers
{
    public partial class ScScopeObjectivesHelper : BaseViewHelper<IScScopeObjectives, ScDrillModel>
    {
        private void RemoveScope(int id)
        {
            // Only the first scope with this Id is removed; any later duplicate stays.
            var item = Model.Scopes.FirstOrDefault(x => x.Id == id);

            if (item == null) return;

            Model.Scopes.Remove(item);
        }
    }
}

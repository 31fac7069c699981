/*
 * Shows a scope's type and text in the view for a given scope id; an unknown id shows nothing.
 */
using System.Linq;
using FenteVo.Modules.TableTops.Models;
using FenteVo.Modules.TableTops.Views;
using FenteVo.Source.Constants;
using FenteVo.Source.Models;
using FenteVo.Source.UI;
using FluentValidation.Validators;

namespace FenteVo.Modules.TableTops.Helpers
{
    public class ScScopeObjectivesHelper :
        BaseViewHelper<IScScopeObjectives, ScTtxModel>
    {
        #region Methods: Private

        private void DisplayScope(int id)
        {
            // The id is matched only against the model's PritavikTtxScopes; no repository call is
            // made.
            PritavikTtxScope scope = Model.PritavikTtxScopes.FirstOrDefault(x => x.Id == id);

            if (scope == null) return;
            view.DisplayScopeDescription(scope.Scope, scope.ScopeText);
        }
        
        #endregion
    }
}

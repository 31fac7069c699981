/*
 * View contract used by ScScopeObjectivesHelper to show a scope description and to uncheck or
 * disable scope options.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IScScopeObjectives : IView, IDisposable
    {
        void DisplayScopeDescription(ScScope scope, string description);
        void UncheckScopeOptions();
        void DisableScopeOptions();
    }
}

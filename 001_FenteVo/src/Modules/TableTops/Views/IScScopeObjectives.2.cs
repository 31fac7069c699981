/*
 * Disposable view contract for scope selection: it shows a description for a given ScScope and can
 * uncheck or disable the scope options.
 */
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// The IScScopeObjectives interface.
    /// </summary>
    public interface IScScopeObjectives : IView, IDisposable
    {
        void DisplayScopeDescription(ScScope scope, string description);
        void UncheckScopeOptions();
        void DisableScopeOptions();
    }
}

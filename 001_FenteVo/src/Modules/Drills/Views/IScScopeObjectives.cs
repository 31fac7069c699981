/*
 * A disposable Sc scope view: shows a scope's description, and clears or disables the scope
 * options.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public interface IScScopeObjectives : IView, IDisposable
    {
        void DisplayScopeDescription(ScScope scope, string description);
        void UncheckScopeOptions();
        void DisableScopeOptions();
    }
}

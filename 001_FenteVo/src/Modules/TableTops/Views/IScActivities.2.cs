/*
 * Disposable view contract that lets a caller push a description string into the view for display.
 */
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// The IScActivities interface.
    /// </summary>
    public interface IScActivities : IView, IDisposable
    {
        void ShowDescription(string description);
    }
}

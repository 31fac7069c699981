/*
 * A disposable objectives view that shows a description and enables or disables its controls.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public interface IIdentifyObjectives : IView, IDisposable
    {
        void ShowDescription(string description);
        void EnableControls(bool enable);
    }
}

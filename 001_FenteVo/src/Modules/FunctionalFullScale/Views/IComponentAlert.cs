/*
 * A disposable component alert view: paired show and hide calls for the Other component, Other
 * sub-component and alert count fields, plus enabling controls and showing scope info.
 */
using System;
using FenteVo.Source.Constants;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public interface IComponentAlert : IView, IDisposable
    {
        void ShowOtherComponentAlert();
        void HideOtherComponentAlert();
        void ShowOtherSubComponentAlert();
        void HideOtherSubComponentAlert();
        void ShowNumberOfAlerts();
        void HideNumberOfAlerts();
        void EnableControls(bool enable);
        void ShowScopeInfo(FfsScope scope);
    }
}

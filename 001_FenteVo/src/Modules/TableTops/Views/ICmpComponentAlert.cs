/*
 * A disposable component alert view with the same members as the functional full-scale one: paired
 * show and hide calls for the Other fields and alert count, enabling controls, and scope info.
 */
using FenteVo.Source.Constants;
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.TableTops.Views
{
    public interface ICmpComponentAlert : IView, IDisposable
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

/*
 * View contract that toggles the sub alarm type by type number and the visibility of the other
 * fields.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IScComponentAlert : IView, IDisposable
    {
        void ShowHideSubAlarmType(int type);
        void ShowHideSubAlarmOther(bool isVisible);
        void ShowHideFacilityTypeOther(bool isVisible);
    }
}

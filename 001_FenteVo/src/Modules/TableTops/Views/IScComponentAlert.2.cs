/*
 * Disposable view contract for toggling alert fields: sub-alarm fields are chosen by an integer
 * type, and both Other fields by a flag.
 */
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// The IScComponentAlert interface.
    /// </summary>
    public interface IScComponentAlert : IView, IDisposable
    {
        void ShowHideSubAlarmType(int type);
        void ShowHideSubAlarmOther(bool isVisible);
        void ShowHideFacilityTypeOther(bool isVisible);
    }
}

/*
 * A disposable Sc component alert view; a flag toggles the facility type Other field.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public interface IScComponentAlert : IView, IDisposable
    {
        void ShowHideFacilityTypeOther(bool isVisible);
    }
}

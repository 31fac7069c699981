/*
 * A disposable Phs alert view whose Other field visibility the caller sets.
 */
using System;
using System.Windows;
using FenteVo.Source.UI;
namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public interface IPhsAlertInformation : IView, IDisposable
    {
        void ShowHideOtherField(Visibility otherVisibility);
    }
}

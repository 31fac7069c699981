/*
 * A disposable Ccs alert view whose Other field visibility the caller sets.
 */
using System;
using System.Windows;
using FenteVo.Source.UI;
namespace FenteVo.Modules.TableTops.Views
{
    public interface ICcsAlertInformation : IView, IDisposable
    {
        void ShowHideOtherField(Visibility otherVisibility);
    }
}

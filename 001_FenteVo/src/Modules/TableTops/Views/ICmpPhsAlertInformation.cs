/*
 * View contract whose single member sets the visibility of an other field.
 */
using System;
using System.Windows;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface ICmpPhsAlertInformation : IView, IDisposable
    {
        void ShowHideOtherField(Visibility otherVisibility);
    }
}

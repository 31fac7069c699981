/*
 * A disposable Ccs scenario view; the caller sets the Other field visibility and the edit button
 * visibility.
 */
using System;
using System.Windows;
using FenteVo.Source.UI;
namespace FenteVo.Modules.TableTops.Views
{
    public interface ICcsIdentifyScenarios : IView, IDisposable
    {
        void ShowHideOtherField(Visibility otherVisibility);
        void ShowHideBtns(bool editVisibility);
    }
}

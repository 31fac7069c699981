/*
 * View contract that can show or hide the other-component-type input.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface ICmpIdentifyContaminant : IView, IDisposable
    {
        void ShowOtherComponentType();
        void HideOtherComponentType();
    }
}

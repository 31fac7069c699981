/*
 * A disposable contaminant view; paired calls show or hide the Other component type.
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

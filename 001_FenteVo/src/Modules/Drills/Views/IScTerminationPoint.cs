/*
 * A disposable Sc termination point view; paired calls show or hide Other.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public interface IScTerminationPoint : IView, IDisposable
    {
        void ShowOtherTerminationPoint();
        void HideOtherTerminationPoint();
    }
}

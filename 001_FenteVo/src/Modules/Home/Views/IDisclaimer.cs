/*
 * A disposable disclaimer view whose Home and Next navigation the caller enables or disables.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Home.Views
{
    public interface IDisclaimer : IView, IDisposable
    {
        void EnableHome(bool enable);
        void EnableNext(bool enable);
    }
}

/*
 * Disposable view contract with one visibility toggle, driven by a boolean, for the
 * other-contaminant field.
 */
using FenteVo.Source.UI;
using System;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// The IScLaboratorySample interface.
    /// </summary>
    public interface IScLaboratorySample : IView, IDisposable
    {
        void ShowHideOtherContaminant(bool isVisible);
    }
}

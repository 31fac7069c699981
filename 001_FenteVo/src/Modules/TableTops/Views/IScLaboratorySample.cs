/*
 * View contract that only toggles the visibility of the other-contaminant input.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IScLaboratorySample : IView, IDisposable
    {
        void ShowHideOtherContaminant(bool isVisible);
    }
}

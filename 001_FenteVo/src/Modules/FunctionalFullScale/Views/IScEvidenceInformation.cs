/*
 * Disposable IView that declares no members of its own.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    public interface IScEvidenceInformation : IView, IDisposable
    {
    }
}

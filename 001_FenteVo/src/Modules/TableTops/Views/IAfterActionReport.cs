using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    /// <summary>
    /// The TTX after-action report view.
    /// </summary>
    public interface IAfterActionReport : IView, IDisposable
    {
    }
}

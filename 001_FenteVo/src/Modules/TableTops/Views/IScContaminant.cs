/*
 * Adds no members of its own; an IView that is also IDisposable.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IScContaminant : IView, IDisposable
    {
    }
}

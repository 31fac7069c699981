/*
 * View for adding a termination point: an IView that must be disposable, with no members of its
 * own.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Views
{
    public interface IAddTerminationPoint : IView, IDisposable
    {
    }
}

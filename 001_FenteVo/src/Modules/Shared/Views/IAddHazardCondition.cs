/*
 * View for adding a hazard condition: an IView that must be disposable, with no members of its
 * own.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Views
{
    public interface IAddHazardCondition : IView, IDisposable
    {
    }
}

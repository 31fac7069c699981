/*
 * Workshop home view: an IView that must also be disposable, with no members of its own.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.SeminarWorkshops.Views
{
    public interface IWorkshopHome : IView, IDisposable
    {
    }
}

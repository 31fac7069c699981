/*
 * Empty PHS toxidrome view contract joining IView and IDisposable.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Drills.Views
{
    public interface IPhsToxidrome : IView, IDisposable
    {
    }
}

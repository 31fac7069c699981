/*
 * View contract that shows a description text for SC activities.
 */
using System;
using FenteVo.Source.UI;

namespace FenteVo.Modules.TableTops.Views
{
    public interface IScActivities : IView, IDisposable
    {
        void ShowDescription(string description);
    }
}

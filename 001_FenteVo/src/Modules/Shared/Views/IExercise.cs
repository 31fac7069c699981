/*
 * A disposable exercise shell: sets the title, swaps the main content through two calls, one of
 * which also disposes, and resets save for view mode.
 */
using System;
using System.Windows.Controls;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Shared.Views
{
    public interface IExercise : IView, IDisposable
    {
        void SetTitle(string title);
        void ReplaceMainContent(Control control);
        void ReplaceAndDisposeMainContent(Control control);
        void ResetSave(bool isViewMode);
    }
}

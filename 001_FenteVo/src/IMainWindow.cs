/*
 * Contract for the main window: swapping its main content, with or without disposing the old one,
 * toggling a busy cursor, and shutting down.
 */
using System;
using System.Windows.Controls;

namespace FenteVo
{
    internal interface IMainWindow : IDisposable
    {
        void ReplaceAndDisposeMainContent(Control control);
        void ReplaceMainContent(Control control);
        void ShowBusyCursor();
        void HideBusyCursor();
        void ShutdownApplication();
    }
}

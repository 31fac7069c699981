/*
 * Code-behind for the disclaimer page, which binds to a DisclaimerHelper and sets which of its
 * Home and Next buttons are shown. The parameterless form is the first-run path, with Next active
 * and Home hidden. The read-only form hides Next and offers Home only once a utility is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FenteVo.Modules.Home.Helpers;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Home.Views
{
    public partial class Disclaimer : UserControl, IDisclaimer, IView, IDisposable
    {
        private DisclaimerHelper helper;

        public Disclaimer()
        {
            InitializeComponent();

            helper = new DisclaimerHelper(this);

            DataContext = helper;

            EnableHome(false);
            EnableNext(true);

            home.Visibility = Visibility.Collapsed;
        }

        public Disclaimer(bool readOnly)
        {
            InitializeComponent();

            helper = new DisclaimerHelper(this);

            DataContext = helper;

            // When readOnly is false, this constructor leaves the buttons as the markup declares
            // them.
            if (readOnly)
            {
                EnableNext(false);
                EnableHome(true);
                home.Visibility = ApplicationModel.Utility != null ? Visibility.Visible : Visibility.Collapsed;
                next.Visibility = Visibility.Collapsed;
            }
        }

        public void EnableHome(bool enable)
        {
            home.IsEnabled = enable;
        }

        public void EnableNext(bool enable)
        {
            next.IsEnabled = enable;
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // Opens the link through the shell, so the system's default handler takes it, and then
            // marks the event as handled.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        public void Dispose()
        {
            DataContext = null;
        }
    }
}

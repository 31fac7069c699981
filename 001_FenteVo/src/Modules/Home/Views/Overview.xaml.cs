/*
 * Code-behind for the overview page, backed by an OverviewHelper that it creates and later
 * disposes. The parameterless form starts with Next disabled, so the user must agree first; the
 * helper's Agree command then calls back into EnableNext. The read-only and non-read-only forms
 * both hide isAgree and enable Next, and differ only in whether Home is offered.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using FenteVo.Modules.Home.Helpers;
using FenteVo.Source.Models;
using FenteVo.Source.UI;

namespace FenteVo.Modules.Home.Views
{
    public partial class Overview : UserControl, IOverview, IView, IDisposable
    {
        private OverviewHelper helper;

        public Overview()
        {
            InitializeComponent();

            helper = new OverviewHelper(this);

            DataContext = helper;

            EnableNext(false);
            EnableHome(false);

            home.Visibility = Visibility.Collapsed;
        }

        public Overview(bool readOnly)
        {
            InitializeComponent();

            helper = new OverviewHelper(this);

            DataContext = helper;

            if (readOnly)
            {
                EnableNext(true);
                EnableHome(true);
                // Home appears only when ApplicationModel.Utility is non-null; it is enabled
                // either way.
                home.Visibility = ApplicationModel.Utility != null ? Visibility.Visible : Visibility.Collapsed;
                isAgree.Visibility = Visibility.Collapsed;
            }
            else
            {
                EnableHome(false);
                EnableNext(true);
                home.Visibility = Visibility.Collapsed;
                isAgree.Visibility = Visibility.Collapsed;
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
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        public void Dispose()
        {
            // Disposing the helper releases its unit of work before the binding source is cleared.
            helper.Dispose();
            DataContext = null;
        }
    }
}

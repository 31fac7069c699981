/*
 * Contaminant identification step: a helper built from this view, the shared FfsModel and the
 * service becomes the binding source. The public Show/Hide methods toggle the "other component
 * type" panel. A hyperlink in the markup opens outside the application.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using FenteVo.Modules.FunctionalFullScale.Models;
using FenteVo.Modules.FunctionalFullScale.Services;
using FenteVo.Modules.FunctionalFullScale.Helpers;
using FenteVo.Source.UI;

namespace FenteVo.Modules.FunctionalFullScale.Views
{
    /// <summary>
    /// Interaction logic for IdentifyContaminant.xaml
    /// </summary>
    public partial class IdentifyContaminant : UserControl, IIdentifyContaminant
    {
        IdentifyContaminantHelper helper;

        public IdentifyContaminant(FfsModel model, IFfsService service)
        {
            InitializeComponent();
            helper = new IdentifyContaminantHelper(this, model, service);
            // A missing injection time defaults to today at midnight before binding, so the date
            // control starts with a value; an existing time is kept.
            if (!model.Ffs.InjectionTime.HasValue)
            {
                model.Ffs.InjectionTime = System.DateTime.Today;
            }
            DataContext = helper;
        }

        public void ShowOtherComponentType()
        {
            OtherComponentTypePanel.Visibility = Visibility.Visible;
        }

        public void HideOtherComponentType()
        {
            OtherComponentTypePanel.Visibility = Visibility.Collapsed;
            // The TextBox binding is two-way, so clearing Text also writes null to
            // Ffs.ComponentTypeOther and no hidden "other" text is kept.
            OtherComponentType.Text = null;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute lets the operating system open the URI with its registered handler,
            // and setting Handled stops the control from navigating on its own.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }

        public void Dispose()
        {
            helper.Dispose();
            DataContext = null;
        }
    }
}

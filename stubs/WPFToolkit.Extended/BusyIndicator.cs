// Stand-in for the Extended WPF Toolkit's BusyIndicator, written for this project (see README.md).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Microsoft.Windows.Controls
{
    /// <summary>
    /// Shows its content; while IsBusy is true, lays a semi-transparent overlay holding BusyContent
    /// over it and disables it.
    /// </summary>
    public class BusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            "IsBusy", typeof(bool), typeof(BusyIndicator), new PropertyMetadata(false));

        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register(
            "BusyContent", typeof(object), typeof(BusyIndicator), new PropertyMetadata("Please wait..."));

        public bool IsBusy
        {
            get { return (bool)GetValue(IsBusyProperty); }
            set { SetValue(IsBusyProperty, value); }
        }

        public object BusyContent
        {
            get { return GetValue(BusyContentProperty); }
            set { SetValue(BusyContentProperty, value); }
        }

        static BusyIndicator()
        {
            TemplateProperty.OverrideMetadata(typeof(BusyIndicator), new FrameworkPropertyMetadata(CreateTemplate()));
        }

        private static ControlTemplate CreateTemplate()
        {
            var content = new FrameworkElementFactory(typeof(ContentPresenter), "content");

            var message = new FrameworkElementFactory(typeof(ContentPresenter));
            message.SetBinding(ContentPresenter.ContentProperty,
                new Binding("BusyContent") { RelativeSource = RelativeSource.TemplatedParent });

            var box = new FrameworkElementFactory(typeof(Border));
            box.SetValue(Border.BackgroundProperty, Brushes.White);
            box.SetValue(Border.BorderBrushProperty, Brushes.Gray);
            box.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            box.SetValue(Border.PaddingProperty, new Thickness(16, 8, 16, 8));
            box.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            box.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            box.AppendChild(message);

            var overlay = new FrameworkElementFactory(typeof(Grid), "overlay");
            overlay.SetValue(Panel.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)));
            overlay.SetValue(UIElement.VisibilityProperty, Visibility.Collapsed);
            overlay.AppendChild(box);

            var root = new FrameworkElementFactory(typeof(Grid));
            root.AppendChild(content);
            root.AppendChild(overlay);

            var template = new ControlTemplate(typeof(BusyIndicator)) { VisualTree = root };
            // In this stub the overlay appears the moment IsBusy becomes true. The Extended WPF
            // Toolkit's BusyIndicator first waits for its DisplayAfter delay, and it also shows an
            // indeterminate progress bar, which this template does not have.
            var busy = new Trigger { Property = IsBusyProperty, Value = true };
            busy.Setters.Add(new Setter(UIElement.VisibilityProperty, Visibility.Visible, "overlay"));
            busy.Setters.Add(new Setter(UIElement.IsEnabledProperty, false, "content"));
            template.Triggers.Add(busy);
            return template;
        }
    }
}

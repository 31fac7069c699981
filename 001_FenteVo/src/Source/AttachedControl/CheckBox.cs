using System.Collections;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace FenteVo.Source.AttachedControl
{
    /// <summary>
    /// Attached properties for a check box (or radio button) that stands for one value (TypeCode) of a
    /// choice. Category is the model's list of checked values, or the one chosen value: the box shows
    /// checked when the list holds its value (or the value is the chosen one, compared as text, so a
    /// TypeCode written in XAML matches a number), and a click adds or
    /// removes the value in the list. IsChecked mirrors the box both ways. After a click, Handler runs
    /// with the list, or with the value when Category is not a list.
    /// </summary>
    public static class CheckBox
    {
        public static readonly DependencyProperty HandlerProperty = DependencyProperty.RegisterAttached(
            "Handler", typeof(ICommand), typeof(CheckBox), new PropertyMetadata(null, Attach));

        public static readonly DependencyProperty TypeCodeProperty = DependencyProperty.RegisterAttached(
            "TypeCode", typeof(object), typeof(CheckBox), new PropertyMetadata(null, Refresh));

        public static readonly DependencyProperty CategoryProperty = DependencyProperty.RegisterAttached(
            "Category", typeof(object), typeof(CheckBox), new PropertyMetadata(null, Refresh));

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.RegisterAttached(
            "IsChecked", typeof(bool?), typeof(CheckBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, MirrorIsChecked));

        private static readonly DependencyProperty AttachedProperty = DependencyProperty.RegisterAttached(
            "Attached", typeof(bool), typeof(CheckBox), new PropertyMetadata(false));

        public static ICommand GetHandler(DependencyObject d) { return (ICommand)d.GetValue(HandlerProperty); }
        public static void SetHandler(DependencyObject d, ICommand value) { d.SetValue(HandlerProperty, value); }
        public static object GetTypeCode(DependencyObject d) { return d.GetValue(TypeCodeProperty); }
        public static void SetTypeCode(DependencyObject d, object value) { d.SetValue(TypeCodeProperty, value); }
        public static object GetCategory(DependencyObject d) { return d.GetValue(CategoryProperty); }
        public static void SetCategory(DependencyObject d, object value) { d.SetValue(CategoryProperty, value); }
        public static bool? GetIsChecked(DependencyObject d) { return (bool?)d.GetValue(IsCheckedProperty); }
        public static void SetIsChecked(DependencyObject d, bool? value) { d.SetValue(IsCheckedProperty, value); }

        private static void Attach(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as ToggleButton;
            if (box != null && !(bool)box.GetValue(AttachedProperty))
            {
                box.SetValue(AttachedProperty, true);
                box.Click += OnClick;
            }
        }

        private static void Refresh(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Attach(d, e);
            var box = d as ToggleButton;
            var category = GetCategory(d);
            if (box == null || category == null)
                return;
            var list = category as IList;
            box.IsChecked = list != null ? list.Contains(GetTypeCode(d)) : Equals(category.ToString(), System.Convert.ToString(GetTypeCode(d)));
        }

        private static void MirrorIsChecked(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Attach(d, e);
            var box = d as ToggleButton;
            if (box != null && box.IsChecked != (bool?)e.NewValue)
                box.IsChecked = (bool?)e.NewValue;
        }

        private static void OnClick(object sender, RoutedEventArgs e)
        {
            var box = (ToggleButton)sender;
            var typeCode = GetTypeCode(box);
            var list = GetCategory(box) as IList;
            if (list != null)
            {
                if (box.IsChecked == true && !list.Contains(typeCode))
                    list.Add(typeCode);
                else if (box.IsChecked != true)
                    list.Remove(typeCode);
            }
            SetIsChecked(box, box.IsChecked);

            var handler = GetHandler(box);
            object parameter = list != null ? (object)list : typeCode;
            if (handler != null && handler.CanExecute(parameter))
                handler.Execute(parameter);
        }
    }
}

// Stand-in for the Loya.Dameer date/time picker, written for this project (see README.md).
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Loya.Dameer
{
    /// <summary>
    /// A TextBox that shows SelectedDate in DateDisplayFormat, shows it in DateEditFormat while it
    /// has the focus, and reads the typed text back into SelectedDate when it loses the focus.
    /// Typed characters that don't match RegexMask are refused.
    /// </summary>
    public class Dameer : TextBox
    {
        public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register(
            "SelectedDate", typeof(DateTime?), typeof(Dameer),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnShownValueChanged));

        public static readonly DependencyProperty DateDisplayFormatProperty = DependencyProperty.Register(
            "DateDisplayFormat", typeof(string), typeof(Dameer), new PropertyMetadata("g", OnShownValueChanged));

        public static readonly DependencyProperty DateEditFormatProperty = DependencyProperty.Register(
            "DateEditFormat", typeof(string), typeof(Dameer), new PropertyMetadata("g", OnShownValueChanged));

        public static readonly DependencyProperty RegexMaskProperty = DependencyProperty.Register(
            "RegexMask", typeof(string), typeof(Dameer), new PropertyMetadata(null));

        public DateTime? SelectedDate
        {
            get { return (DateTime?)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        public string DateDisplayFormat
        {
            get { return (string)GetValue(DateDisplayFormatProperty); }
            set { SetValue(DateDisplayFormatProperty, value); }
        }

        public string DateEditFormat
        {
            get { return (string)GetValue(DateEditFormatProperty); }
            set { SetValue(DateEditFormatProperty, value); }
        }

        /// <summary>A regular expression that each typed character must match, e.g. "[0-9/: ]".</summary>
        public string RegexMask
        {
            get { return (string)GetValue(RegexMaskProperty); }
            set { SetValue(RegexMaskProperty, value); }
        }

        private static void OnShownValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Dameer)d).ShowDate();
        }

        private void ShowDate()
        {
            var format = IsKeyboardFocused ? DateEditFormat : DateDisplayFormat;
            Text = SelectedDate.HasValue ? SelectedDate.Value.ToString(format, CultureInfo.CurrentCulture) : string.Empty;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            ShowDate();
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            var text = Text.Trim();
            DateTime parsed;
            if (text.Length == 0)
            {
                SetCurrentValue(SelectedDateProperty, null);
            }
            else if (DateTime.TryParseExact(text, DateEditFormat, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces, out parsed))
            {
                // A time-only format gives today's date: keep the day the value had.
                if (!HasDatePart(DateEditFormat) && SelectedDate.HasValue)
                {
                    parsed = SelectedDate.Value.Date + parsed.TimeOfDay;
                }
                SetCurrentValue(SelectedDateProperty, parsed);
            }
            // Text that doesn't parse falls back to the value already held.
            ShowDate();
        }

        private static bool HasDatePart(string format)
        {
            if (format.Length == 1)
            {
                return format != "t" && format != "T";
            }
            return format.IndexOfAny(new[] { 'd', 'M', 'y' }) >= 0;
        }

        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            if (!MatchesMask(e.Text))
            {
                e.Handled = true;
            }
            base.OnPreviewTextInput(e);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // A TextBox takes the space bar without raising PreviewTextInput.
            if (e.Key == Key.Space && !MatchesMask(" "))
            {
                e.Handled = true;
            }
            base.OnPreviewKeyDown(e);
        }

        private bool MatchesMask(string text)
        {
            if (string.IsNullOrEmpty(RegexMask))
            {
                return true;
            }
            foreach (var c in text)
            {
                if (!Regex.IsMatch(c.ToString(), "^(?:" + RegexMask + ")$"))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

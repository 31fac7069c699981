/*
 * Scales a bound double by a factor taken from the converter parameter, optionally after
 * subtracting an offset.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace FenteVo.Source.UI
{
    [ValueConversion(typeof(double), typeof(string))]
    public class WidthConverter : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // With value 500, "0.5|20" gives (500 - 20) * 0.5 = 240 and "0.5" gives 250; numbers
            // are parsed using the supplied culture.
            if (parameter != null)
            {
                string[] ar = ((string)parameter).Split(new char[] { '|' });

                if (ar.Length == 1)
                {
                    return ((double)value) * double.Parse(ar[0].ToString(), culture);
                }

                return ((double)value - double.Parse(ar[1].ToString(), culture)) * double.Parse(ar[0].ToString(), culture);
            }

            // With no parameter the value shrinks to 98%, so 500 becomes 490.
            return ((double)value) * .98;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

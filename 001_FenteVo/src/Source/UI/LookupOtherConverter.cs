/*
 * Performs the same Id lookup and dotted property walk as the entity lookup converter, except that
 * a matching entity with Id 6 returns the third bound value instead of anything read from the
 * entity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Data;
using Mindscape.LightSpeed;

namespace FenteVo.Source.UI
{
    public class LookupOtherConverter : IMultiValueConverter
    {
        /// <summary>
        /// A null id returns default(T) without searching; otherwise the property path becomes the
        /// converter parameter.
        /// </summary>
        public T Convert<T>(IEnumerable<Entity<int>> entities, int? id, string property)
        {
            if (!id.HasValue)
                return default(T);

            // Only two values are passed here, so looking up Id 6 through this overload yields no
            // text.
            return (T)this.Convert(new object[] { entities, id }, null, property, null);
        }

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or UnsetValue in the first two inputs yields null; a third input is optional.
            if (values[0] == null || values[1] == null || values[1] == System.Windows.DependencyProperty.UnsetValue)
                return null;

            // else, see if we can find the entity
            if (!(values[0] is IEnumerable<Entity<int>>))
                return null;

            var entities = (IEnumerable<Entity<int>>)values[0];
            var id = (int)values[1];

            foreach (var entity in entities)
            {
                if (entity.Id == id)
                {
                    // Checked before the property path, so for Id 6 the parameter is ignored; the
                    // third value is cast to string, and with only two inputs the result is null.
                    if (entity.Id == 6)
                    {
                        return values.Length > 2 ? (string)values[2] : null;
                    }

                    if (parameter != null)
                    {
                        // For example, "Type.Name" reads entity.Type, then its Name, stopping with
                        // null at the first null step.
                        var pathArray = parameter.ToString().Split(new char[] { '.' });
                        object finalValue = entity;

                        foreach (var p in pathArray)
                        {
                            finalValue = finalValue.GetType().GetProperty(p).GetValue(finalValue, null);

                            if (finalValue == null)
                                break;
                        }

                        return finalValue;
                    }

                    // Without a parameter the entity itself is returned.
                    return entity;
                }
            }

            return null;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

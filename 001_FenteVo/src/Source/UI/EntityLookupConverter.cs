/*
 * Finds the entity whose Id matches a bound id within a bound collection, returning the entity or
 * a value reached from it by a dotted property path; the generic Convert offers the same lookup
 * outside bindings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Data;
using Mindscape.LightSpeed;

namespace FenteVo.Source.UI
{
    public class EntityLookupConverter : IMultiValueConverter
    {
        /// <summary>
        /// A null id yields default(T) without searching; otherwise the property path becomes the
        /// converter parameter.
        /// </summary>
        public T Convert<T>(IEnumerable<Entity<int>> entities, int? id, string property)
        {
            if (!id.HasValue)
                return default(T);

            return (T)this.Convert(new object[] { entities, id }, null, property, null);
        }

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null or not-yet-bound inputs (UnsetValue) yield null rather than an error.
            if (values[0] == null || values[1] == null || values[1] == System.Windows.DependencyProperty.UnsetValue)
                return null;

            // else, see if we can find the entity
            if (!(values[0] is IEnumerable<Entity<int>>))
                return null;

            var entities = (IEnumerable<Entity<int>>)values[0];
            var id = (int)values[1];

            // Linear scan; the first entity with a matching Id wins, and no match gives null.
            foreach (var entity in entities)
            {
                if (entity.Id == id)
                {
                    if (parameter != null)
                    {
                        // For "Owner.Name" this reads entity.Owner, then its Name; the walk stops
                        // at the first null and returns null.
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

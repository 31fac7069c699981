using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenteVo.Source.Utilities
{
    public static class Extensions
    {
        /// <summary>
        /// The fallback when the string is null or empty, else the string.
        /// </summary>
        public static string ReplaceNullOrEmpty(this string value, string fallback)
        {
            return string.IsNullOrEmpty(value) ? fallback : value;
        }

        public static void AddRange<T>(this ObservableCollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
                collection.Add(item);
        }
    }
}

using System.Windows;

namespace FenteVo.Source.UI
{
    public static class FindChildExtension
    {
        /// <summary>
        /// The first element below parent, depth first in the logical tree, of type T and with the
        /// given name; null when there is none. The logical tree holds a view's named controls as
        /// soon as it is built and placed, before any layout pass, and those of tabs not shown.
        /// </summary>
        public static T FindChild<T>(this DependencyObject parent, string childName) where T : FrameworkElement
        {
            if (parent == null)
                return null;

            foreach (var child in LogicalTreeHelper.GetChildren(parent))
            {
                var element = child as DependencyObject;
                if (element == null)
                    continue;

                var match = element as T;
                if (match != null && match.Name == childName)
                    return match;

                var found = FindChild<T>(element, childName);
                if (found != null)
                    return found;
            }

            return null;
        }
    }
}

/*
 * A ContentControl that, whenever its content changes, scrolls the first ScrollViewer found in its
 * visual tree back to the top before the base class handles the change.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows;

namespace FenteVo.Source.UI
{
    public class TtContentControl : ContentControl
    {
        protected override void OnContentChanged(object oldContent, object newContent)
        {
            var scrollViewer = GetChildOfType<ScrollViewer>(this);
            if (scrollViewer != null)
            {
                scrollViewer.ScrollToVerticalOffset(0);
                scrollViewer.UpdateLayout();
            }
            base.OnContentChanged(oldContent, newContent);
        }

        /// <summary>
        /// Depth-first: each child is tested, then searched into, before its next sibling; null
        /// input or no match gives null.
        /// </summary>
        public static T GetChildOfType<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null) return null;

            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);

                var result = (child as T) ?? GetChildOfType<T>(child);
                if (result != null) return result;
            }
            return null;
        }
    }
}

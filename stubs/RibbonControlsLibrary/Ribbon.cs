// Stand-in for the old WPF Ribbon library (RibbonControlsLibrary, not served by any registry here):
// its Ribbon is the framework's own, and GetDescendants walks the visual tree.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Microsoft.Windows.Controls.Ribbon
{
    /// <summary>The ribbon control, as System.Windows.Controls.Ribbon draws it.</summary>
    public class Ribbon : System.Windows.Controls.Ribbon.Ribbon
    {
        static Ribbon()
        {
            // Keeps the framework ribbon's template for this type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(Ribbon), new FrameworkPropertyMetadata(typeof(System.Windows.Controls.Ribbon.Ribbon)));
        }
    }

    public static class VisualTreeExtensions
    {
        /// <summary>The elements of type T below element in its visual tree, depth first, nearest first.</summary>
        public static IEnumerable<T> GetDescendants<T>(this DependencyObject element) where T : DependencyObject
        {
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                if (child is T found)
                {
                    yield return found;
                }
                foreach (T descendant in child.GetDescendants<T>())
                {
                    yield return descendant;
                }
            }
        }
    }
}

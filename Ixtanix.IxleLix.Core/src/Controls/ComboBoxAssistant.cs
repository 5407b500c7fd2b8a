/*
 * Defines an attached string property, NoSelectedItemText, that can be set on any DependencyObject
 * and read back through the static accessors. Its default is null.
 */
using System.Windows;

namespace Ixtanix.IxleLix.Core.Controls
{
    public static class ComboBoxAssistant
    {
        public static readonly DependencyProperty NoSelectedItemTextProperty =
           DependencyProperty.RegisterAttached("NoSelectedItemText", typeof(string), typeof(ComboBoxAssistant),
           new FrameworkPropertyMetadata(null));

        public static string GetNoSelectedItemText(DependencyObject aDependencyObject)
        {
            return (string)aDependencyObject.GetValue(NoSelectedItemTextProperty);
        }

        public static void SetNoSelectedItemText(DependencyObject aDependencyObject, string aValue)
        {
            aDependencyObject.SetValue(NoSelectedItemTextProperty, aValue);
        }
    }
}

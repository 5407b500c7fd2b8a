/*
 * Turns a boolean into Visible or Collapsed; a parameter of true, given as a bool or a string,
 * inverts the mapping first.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;


namespace Ixtanix.IxleLix.Core.Services.Converters
{
    public class BoolToVisibilityCollapsedConverter : IValueConverter
    {
        #region Public Methods and Operators

        public object Convert(
            object aValue,
            Type aTargetType,
            object aParameter,
            CultureInfo aCulture)
        {
            bool param;

            if (aParameter is bool)
            {
                param = (bool) aParameter;
            }
            else if (aParameter is string)
            {
                
                // An unparsable string leaves param false, so the value is not inverted.
                var parseResult = Boolean.TryParse((string) aParameter, out param);
                
            }
            else
            {
                param = false;
            }
            // The bound value must be a boolean; null or any other type throws here.
            var value = (bool) aValue;
            // For example, a value of true with parameter "True" becomes false and gives
            // Collapsed.
            value = param ? !value : value;

            var visibility = value ? Visibility.Visible : Visibility.Collapsed;

            return visibility;
        }

        public object ConvertBack(
            object aValue,
            Type aTargetType,
            object aParameter,
            CultureInfo aCulture)
        {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        #endregion
    }
}

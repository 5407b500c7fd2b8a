/*
 * Multi-binding converter that gives true only when every bound value is a boolean true.
 */
using System;
using System.Windows.Data;


namespace Ixtanix.IxleLix.Core.Services.Converters
{
    public class BoolAndConverter : IMultiValueConverter
    {
        #region Public Methods and Operators

        public object Convert(object[] aValues, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            foreach (var value in aValues)
            {
                // A null or non-boolean value, such as an unset binding value, counts as false; an
                // empty array passes the loop and yields true.
                if (!(value is bool) || (bool)value == false)
                {
                    return false;
                }
            }

            return true;
        }

        public object[] ConvertBack(object aValue, Type[] aTargetTypes, object aParameter, System.Globalization.CultureInfo aCulture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}

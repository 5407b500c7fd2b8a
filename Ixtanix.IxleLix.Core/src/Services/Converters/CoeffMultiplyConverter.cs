/*
 * Multiplies a double binding value by a coefficient given as a string converter parameter and
 * rounds the product to one decimal place.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Ixtanix.IxleLix.Core.Services.Converters {
    using System.Windows;

    public class CoeffMultiplyConverter : IValueConverter {

        /// <summary>
        /// Parsing with en-US makes "0.5" mean one half whatever the UI culture is.
        /// </summary>
        static readonly CultureInfo EnUsCultureInfo = new CultureInfo("en-US");

        #region IValueConverter Members

        public object Convert(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture) {
            var multiplier = double.Parse((string) aParameter, EnUsCultureInfo);
            var srcVal = (double) aValue;
            var newVal = multiplier*srcVal;
            // For example, a value of 7 with parameter "0.33" gives 2.31, which rounds to 2.3 and
            // is returned as a boxed double for any target type.
            return Math.Round(newVal, 1);
        }

        public object ConvertBack(object aValue, Type aTargetType, object aParameter, CultureInfo aCulture) {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    } //class
}

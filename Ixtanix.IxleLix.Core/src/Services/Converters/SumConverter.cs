/*
 * Adds a number, given as the binding's converter parameter string, to a double source value;
 * converting back is not supported.
 */
using System;
using System.Windows.Data;
using System.Globalization;

namespace Ixtanix.IxleLix.Core.Services.Converters
{
  /// <summary>
  /// Converts a Double value to a Double that equals the sum of the source and 
  /// converter parameter.
  /// </summary>
  public class SumConverter : IValueConverter
  {
    #region IValueConverter Members

    /// <summary>
    /// Parsing with en-US makes '.' the decimal separator whatever culture the binding passes, so
    /// ConverterParameter "10.5" with a source of 4 gives 14.5.
    /// </summary>
    private static readonly CultureInfo EnUsCultureInfo = new CultureInfo( "en-US" );

    public object Convert( object aValue, Type aTargetType, object aParameter, CultureInfo aCulture )
    {
      // The parameter must be a string, and the value a boxed double; a boxed int fails the cast.
      double converterParameter = double.Parse( (string)aParameter, EnUsCultureInfo );
      double sourceValue = (double)aValue;

      // A NaN source throws rather than passing NaN on to the target.
      if( double.IsNaN( sourceValue ) )
      {
        throw new InvalidOperationException();
      }

      double result = converterParameter + sourceValue;

      return result;
    }

    public object ConvertBack( object aValue, Type aTargetType, object aParameter, CultureInfo aCulture )
    {
      throw new Exception( "The method or operation is not implemented." );
    }

    #endregion
  }
}

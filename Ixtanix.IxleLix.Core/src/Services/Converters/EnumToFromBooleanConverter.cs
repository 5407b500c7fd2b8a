using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Ixtanix.IxleLix.Core.Services.Converters
{
  /// <summary>
  /// Converts a value to and from a boolean.
  /// </summary>
  public class EnumToFromBooleanConverter : IValueConverter
  {
    #region IValueConverter Members

    /// <summary>
    /// Convert an enum value to a boolean value.
    /// value == parameter
    /// Returns UnsetValue if the parameter is not a string
    /// or the value is not a defined enum value.
    /// </summary>
    public object Convert( object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture )
    {
      string parameterString = aParameter as string;
      if( parameterString == null )
      {
        return DependencyProperty.UnsetValue;
      }
      // A value that is not one of the enum's defined members gives UnsetValue instead of false.
      if( !Enum.IsDefined( aValue.GetType(), aValue ) )
      {
        return DependencyProperty.UnsetValue;
      }

      // The parameter is read as a member name of the value's enum type. Enum.Parse is
      // case-sensitive and throws ArgumentException for an unknown name.
      Object parameterValue = Enum.Parse( aValue.GetType(), parameterString );

      return parameterValue.Equals( aValue );
    }

    /// <summary>
    /// Convert a boolean to an enum value.
    /// parameter != null ? (value == true ? parameter : DoNothing) : UnsetValue
    /// </summary>
    public object ConvertBack( object aValue, Type aTargetType, object aParameter, System.Globalization.CultureInfo aCulture )
    {
      string parameterString = aParameter as string;
      // Only true sets the member named by the parameter; false, from a button being unchecked,
      // leaves the source to the button that was checked.
      object result = ( parameterString == null ) ? DependencyProperty.UnsetValue : Equals( aValue, true ) ? Enum.Parse( aTargetType, parameterString ) : Binding.DoNothing;
      return result;
    }

    #endregion
  }
}

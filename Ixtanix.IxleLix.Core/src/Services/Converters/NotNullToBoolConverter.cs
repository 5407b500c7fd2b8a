using System;
using System.Windows.Data;
using System.Globalization;

namespace Ixtanix.IxleLix.Core.Services.Converters
{
  /// <summary>
  /// Конвертер, который возвращает false, если проверяемый объект имеет null значение, и true - во всех остальных случаях.
  /// В качестве параметра можно передавать логическое значение true. Тогда при проверке объекта, 
  /// имеющего null значение, вместо false метод будет возвращать true, а для остальных значений - false.
  /// </summary>
  public class NotNullToBoolConverter : IValueConverter
  {
    #region IValueConverter Members

    /// <summary>
    /// Конвертирует проверяемый объект в соотв. Boolean-значение.
    /// </summary>
    /// <param name="aValue">Проверяемый на null объект.</param>
    /// <param name="aParameter">Логическое значение true для инвертирования результата.</param>
    public object Convert( object aValue, Type aTargetType, object aParameter, CultureInfo aCulture )
    {
      bool result = (aValue != null);
      // The parameter must be a boxed bool. Any other type, including the string "True" from XAML,
      // gives null here and leaves the result as it is.
      bool? invert = aParameter as bool?;
      if( invert == true )
      {
        // With true as the parameter, null gives true and any non-null value gives false.
        result = !result;
      }
      return result;
    }

    /// <summary>
    /// Convert back - не поддерживается.
    /// </summary>
    public object ConvertBack( object aValue, Type aTargetType, object aParameter, CultureInfo aCulture )
    {
      throw new Exception( "The method or operation is not implemented." );
    }

    #endregion

  }
}

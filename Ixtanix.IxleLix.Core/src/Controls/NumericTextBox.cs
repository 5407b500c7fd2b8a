using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Controls
{
  /// <summary>
  /// A textbox that accepts numeric inputs only
  /// </summary>
  public class NumericTextBox : TextBox
  {
    #region Member Constants
    private const int cDefaultValue = 0;
    #endregion

    public NumericTextBox()
    {
      Text = cDefaultValue.ToString();
    }

    protected override void OnGotFocus(System.Windows.RoutedEventArgs aEventArgs)
    {
      // The paste check is attached on every focus and removed in OnLostFocus, so it only applies
      // while focused.
      System.Windows.DataObject.AddPastingHandler(this, PastingHandler);      // Add Paste Notification...
      base.OnGotFocus(aEventArgs);
    }        

    protected override void OnPreviewTextInput(TextCompositionEventArgs aEventArgs)
    {
      // char.IsDigit also accepts Unicode decimal digits outside 0 to 9.
      aEventArgs.Handled = !IsTextAllowed(aEventArgs.Text);
    }

    protected override void OnPreviewKeyDown(KeyEventArgs aEventArgs)
    {
      // Disallow SPACE characters
      if (aEventArgs.Key == Key.Space)
        aEventArgs.Handled = true;

      base.OnPreviewKeyDown(aEventArgs);
    }


    protected override void OnLostFocus(System.Windows.RoutedEventArgs aEventArgs)
    {
      if (Text == string.Empty)
      {
        // Check if the data context is bound. If none then just set the default value.
        var bindingExpression = GetBindingExpression(TextBox.TextProperty);

        if (bindingExpression != null)
        {
          // Calls the data source updater event through the DataContext.
          bindingExpression.UpdateTarget();
        }
        else
        {
          Text = cDefaultValue.ToString();
        }
      }

      // Remove notification.
      System.Windows.DataObject.RemovePastingHandler(this, PastingHandler);
      base.OnLostFocus(aEventArgs);
    }


    /// <summary>
    /// Valiates if the input text is allowed.
    /// </summary>
    /// <param name="aText">An instance of the textbox content text</param>
    /// <returns>true when content is valid. Otherwise false.</returns>
    private bool IsTextAllowed(System.Collections.Generic.IEnumerable<char> aText)
    {
      var result = aText.All(char.IsDigit);
      return result;
    }

    private void PastingHandler(object aSender, System.Windows.DataObjectPastingEventArgs aEventArgs)
    {
      // Make this textbox an integer-specific input handler.
      string data = (string)aEventArgs.DataObject.GetData(typeof(string));

      // Clipboard content without a string form yields null and is refused.
      if (data == null || !IsTextAllowed(data))
      {
        aEventArgs.CancelCommand();
      }
    }

  }
}

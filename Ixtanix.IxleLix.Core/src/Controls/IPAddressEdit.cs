using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net;

namespace Ixtanix.IxleLix.Core.Controls
{
  /// <summary>
  /// Edits an address in four template TextBoxes. Text holds the dotted form and IPAddress the
  /// parsed value, both two-way. The template must supply all four named boxes, or attaching
  /// handlers in OnApplyTemplate fails.
  /// </summary>
  [TemplatePart(Name = "Octet2TextBox", Type = typeof(TextBox))]
  [TemplatePart(Name = "Octet3TextBox", Type = typeof(TextBox))]
  [TemplatePart(Name = "Octet4TextBox", Type = typeof(TextBox))]
  [TemplatePart(Name = "Octet1TextBox", Type = typeof(TextBox))]
  public class IPAddressEdit : Control
  {
    #region Member Constants

    /// <summary>
    /// Empty Text is treated as this string, which splits into four empty parts and clears every
    /// box. An all-empty edit maps back to null.
    /// </summary>
    private const string cNullTextString = "...";
    private const string cOctetDelimiter = ".";               

    #endregion // Member Constants

    #region Member Variables

    /// <summary>
    /// Set while the control writes box texts or Text itself, so the box and property change
    /// handlers do not feed each other.
    /// </summary>
    private volatile bool mIsSelfUpdating;
    /// <summary>
    /// Text changes are ignored until a template has been applied; OnApplyTemplate then pushes the
    /// current Text into the boxes.
    /// </summary>
    private bool mTemplateApplied;        
    private TextBox[] mTextBoxes;           

    #endregion  // Member Variables

    #region Dependency Properties

    public static readonly DependencyProperty IPAddressProperty;

    public static readonly DependencyProperty TextProperty;

    #endregion // Dependency Properties 

    #region Constructors
    static IPAddressEdit()
    {
      IPAddressProperty =
        DependencyProperty.Register("IPAddress",
                                    typeof(IPAddress),
                                    typeof(IPAddressEdit),
                                    new FrameworkPropertyMetadata(IPAddress.None,
                                                                  FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                  OnIPAddressChanged));

      TextProperty =
        DependencyProperty.Register("Text",
                                    typeof(string),
                                    typeof(IPAddressEdit),
                                    new FrameworkPropertyMetadata(null,
                                                                  FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                                                                  OnTextChanged));

      DefaultStyleKeyProperty.OverrideMetadata(typeof(IPAddressEdit),
                                               new FrameworkPropertyMetadata(typeof(IPAddressEdit)));
    }

    #endregion // Constructors 

    #region Properties

    public string Text
    {
      get
      {
        return (string)GetValue(TextProperty);
      }

      set
      {
        SetValue(TextProperty, value);
      }
    }


    public IPAddress IPAddress
    {
      get
      {
        return (IPAddress)GetValue(IPAddressProperty);
      }

      set
      {
        SetValue(IPAddressProperty, value);
      }
    }

    #endregion // Properties


    #region Event Handlers

    /// <summary>
    /// Custom implementation when the template gets applied.
    /// 
    /// <para> All subsequent TextBox-based operations are created here.
    /// 
    /// </summary>
    public override void OnApplyTemplate()
    {
      // Handlers are attached before the boxes are filled. UpdateTextBoxValues raises the
      // self-update flag while writing, so these writes do not echo back into Text.
      mTextBoxes = new TextBox[4];
      mTextBoxes[0] = (TextBox)Template.FindName("Octet1TextBox", this);
      mTextBoxes[1] = (TextBox)Template.FindName("Octet2TextBox", this);
      mTextBoxes[2] = (TextBox)Template.FindName("Octet3TextBox", this);
      mTextBoxes[3] = (TextBox)Template.FindName("Octet4TextBox", this);

      foreach (var textBox in mTextBoxes)
      {
        textBox.PreviewKeyDown += OnPreviewKeyDown;
        textBox.PreviewTextInput += OnPreviewTextInput;
        textBox.TextChanged += OnTextChanged;

        textBox.CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, null, CancelCommand));
        textBox.CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, null, CancelCommand));
      }

      // Throws ArgumentException if Text is not four dot-separated parts, each empty or 0 to 255.
      UpdateTextBoxValues(Text);
      base.OnApplyTemplate();

      mTemplateApplied = true;
    }

    /// <summary>
    /// Custom implementation when the Template changes.
    /// 
    /// <para> Template changes could happen when someone uses the control across various
    /// skins or custom template.
    /// 
    /// <para> This overloaded implementation makes certain that the any template changes
    /// will force internal logic to ignore the text updates, at least for a short while
    /// until the template has been applied again.
    /// 
    /// <para> <seealso cref="OnApplyTemplate"/> for a more detail to when the template
    /// is re-applied.
    /// 
    /// </summary>
    protected override void OnTemplateChanged(ControlTemplate aOldTemplate, ControlTemplate aNewTemplate)
    {
      mTemplateApplied = false;
      base.OnTemplateChanged(aOldTemplate, aNewTemplate);
    }

    /// <summary>
    /// Triggered through the IPAddressProperty.
    /// 
    /// </summary>
    protected virtual void OnIPAddressChanged(DependencyPropertyChangedEventArgs aEventArgs)
    {
      // This is a reference comparison of IPAddress objects. A null IPAddress leaves Text
      // unchanged. The round trip through Text ends once the string equals the current Text,
      // because the property system raises no change for an equal value.
      if (aEventArgs.OldValue != aEventArgs.NewValue && IPAddress != null)
      {
        Text = IPAddress.ToString();
      }
    }

    #endregion //  Event Handlers

    #region Event Handlers (TextBox versions)

    protected void OnTextChanged(DependencyPropertyChangedEventArgs aEventArgs)
    {
      if (mTemplateApplied == false)
        return;

      if (aEventArgs.OldValue == aEventArgs.NewValue)
        return;

      // An invalid Text throws here before IPAddress is touched.
      UpdateTextBoxValues((string)aEventArgs.NewValue);

      IPAddress newIp = null;

      // Text that does not parse, such as a partly filled address, leaves IPAddress at its
      // previous value.
      if (aEventArgs.NewValue != null &&
          IPAddress.TryParse(GenerateIPAddressText(), out newIp))
      {
        IPAddress = newIp;
      }
    }
    #endregion //  Event Handlers

    #region Implementation

    /// <summary>
    /// Paste and Cut are disabled in the octet boxes. Marking the query handled keeps the TextBox's
    /// own command handling from enabling them.
    /// </summary>
    private static void CancelCommand(object aSender, CanExecuteRoutedEventArgs aEventArgs)
    {
      aEventArgs.CanExecute = false;
      aEventArgs.Handled = true;
    }


    #endregion // Implementation

    #region Operations
    private void UpdateTextBoxValues(string aValue)
    {
      var value = String.IsNullOrEmpty(aValue) ? cNullTextString : aValue;

      // Discard update request when there are self-calls. i.e. Infinite loop.
      if (mIsSelfUpdating)
        return;

      var textComponents = value.Split(Char.Parse(cOctetDelimiter));

      if (textComponents.Length != mTextBoxes.Length)
      {
        throw new ArgumentException("Incorrect Text property format");
      }

      for (int i = 0; i < textComponents.Length; i++)
      {
        if (textComponents[i] != "")
        {
          UInt32 number = UInt32.MaxValue;

          if (CheckIPAddressOctetFormat(textComponents[i], out number))
          {
            textComponents[i] = number.ToString();
          }
          else
          {
            // Throw an exception so that host will get some clue.
            throw new ArgumentException("Incorrect Text property format");
          }
        }
      }

      // The flag covers only the box writes. A format exception above leaves it false.
      mIsSelfUpdating = true;

      for (int i = 0; i < mTextBoxes.Length; i++)
      {
        mTextBoxes[i].Text = textComponents[i];
      }

      mIsSelfUpdating = false;
    }


    private static void OnIPAddressChanged(DependencyObject aDependencyObject,
                                           DependencyPropertyChangedEventArgs aEventArgs)
    {
      ((IPAddressEdit)aDependencyObject).OnIPAddressChanged(aEventArgs);
    }


    private static void OnTextChanged(DependencyObject aDependencyObject,
                                      DependencyPropertyChangedEventArgs aEventArgs)
    {
      ((IPAddressEdit)aDependencyObject).OnTextChanged(aEventArgs);
    }

    private static bool CheckIPAddressOctetFormat(string aOctet, out UInt32 aNumber)
    {
      // UInt32.TryParse uses NumberStyles.Integer, so surrounding whitespace and a leading sign
      // pass before the 0 to 255 check.
      var result = (UInt32.TryParse(aOctet, out aNumber) && (aNumber >= 0 && aNumber <= 255));
      return result;
    }

    /// <summary>
    /// Raising the flag before writing Text makes the Text callback skip refilling the boxes while
    /// the user types. It still parses and updates IPAddress.
    /// </summary>
    private void OnTextChanged(object aSender, TextChangedEventArgs aEventArgs)
    {
      if (mIsSelfUpdating)
      {
        return;
      }

      TextBox scopedTextBox = (TextBox)aSender;
      mIsSelfUpdating = true;

      Text = GenerateIPAddressText();

      // Auto jump to next box if text reached max length allowed.
      if (scopedTextBox.IsFocused &&
          scopedTextBox.Text.Length == scopedTextBox.MaxLength)
      {
        // Reorganize leading zeroes on the currently scoped TextBox.
        scopedTextBox.Text = GetNormalizedOctetValue(scopedTextBox.Text);

        // Auto focus to next box in line, will move to the next box that has had
        // its focus property enabled.
        TextBox next;
        FocusForwardIfAvailable(scopedTextBox, out next);
      }

      mIsSelfUpdating = false;
    }

    private string GenerateIPAddressText()
    {
      var generatedText = GetNormalizedOctetValue(mTextBoxes[0].Text) + cOctetDelimiter +
                          GetNormalizedOctetValue(mTextBoxes[1].Text) + cOctetDelimiter +
                          GetNormalizedOctetValue(mTextBoxes[2].Text) + cOctetDelimiter +
                          GetNormalizedOctetValue(mTextBoxes[3].Text);

      // Four empty boxes yield "...", which is stored as null rather than as text.
      return cNullTextString == generatedText ? null : generatedText;
    }

    /// <summary>
    /// Examples: "007" gives "7", "000" gives "0", and "0" or "" stay as they are.
    /// </summary>
    private string GetNormalizedOctetValue(string aOctet)
    {
      var trimmed = aOctet;

      // Strange behaviour, leading zeros are no longer required if it has only one character.
      if (aOctet.Length > 1)
      {
        trimmed = aOctet.TrimStart(Char.Parse("0"));

        // If it is a string of 0's, distill it into a single 0.
        if (trimmed.Length == 0)
        {
          trimmed = "0";
        }
      }

      return trimmed;
    }

    /// <summary>
    /// Returns false at the last box or when Focus fails. In the latter case aNewTextBox is still
    /// the next box.
    /// </summary>
    private bool FocusForwardIfAvailable(TextBox aCurrentTextBox, out TextBox aNewTextBox)
    {
      int currentTextBoxIndex = GetBoxIndex(aCurrentTextBox);

      if (currentTextBoxIndex < mTextBoxes.Length - 1)
      {
        aNewTextBox = mTextBoxes[currentTextBoxIndex + 1];
        bool focused = aNewTextBox.Focus();

        return focused;
      }

      aNewTextBox = null;
      return false;
    }

    private bool FocusBackwardIfAvailable(TextBox aCurrentTextBox, out TextBox aNewTextBox)
    {
      int currentTextBoxIndex = GetBoxIndex(aCurrentTextBox);

      if (currentTextBoxIndex > 0)
      {
        aNewTextBox = mTextBoxes[currentTextBoxIndex - 1];
        bool focused = aNewTextBox.Focus();

        return focused;
      }

      aNewTextBox = null;
      return false;
    }

    /// <summary>
    /// Occurs before any text has been modified on the TextBox instance.
    /// 
    /// <para> This is especially useful to make certain that input were rejected
    /// when text insertion exceeds the 8-bit/|255|-char limit.
    /// 
    /// <para> It could occur when typing but mostly when a previous element has to
    /// be toggled off when a valid IP character input is given like a "." alpha numeral.
    /// 
    /// </summary>
    private void OnPreviewTextInput(object aSender, TextCompositionEventArgs aEventArgs)
    {
      TextBox textBox = (TextBox)aSender;

      // A "." in a non-empty box moves on to the next box and selects its text for overwriting.
      // The "." itself is then rejected below, because "12." does not parse.
      if (aEventArgs.Text == cOctetDelimiter && textBox.Text.Length > 0)
      {
        TextBox nextTextBox;

        // Skip to next box. 
        // Also highlight the next box text if system has sucessfully focused next box.
        // Ready to overwrite with a new value if User would like to.
        if (FocusForwardIfAvailable(textBox, out nextTextBox))
        {
          nextTextBox.SelectAll();
        }
      }

      // See if new value can be a valid Octet format.
      uint octetValue;
      // Builds the text the box would hold: the selection is removed and the input inserted at the
      // caret. Example: "25" plus "6" gives "256", which is rejected, and plus "5" gives "255",
      // which is allowed.
      var octetText = textBox.Text;

      // Extract selected octet value with proposed octet input value.
      octetText = octetText.Remove(textBox.SelectionStart, textBox.SelectionLength);
      octetText = octetText.Insert(textBox.SelectionStart, aEventArgs.Text);

      // Check if method still remains a valid 1 byte octet format size.
      // No worries when redimensioning "out" reference since this is a
      // transient value.
      if (!UInt32.TryParse(octetText, out octetValue))
      {
        // Reject input when method could not be contained to 
        // 1 byte octet format.
        aEventArgs.Handled = true;
        return;
      }

      // Also reject value that would exceed max Octet value supported which is 255;
      if (octetValue > 255)
      {
        // Reject input when method could not be contained to 
        // 1 byte octet format.
        aEventArgs.Handled = true;
        return;
      }
    }

    /// <summary>
    /// Occurs when keys are pressed down.
    /// </summary>
    private void OnPreviewKeyDown(object aSender, KeyEventArgs aEventArgs)
    {
      TextBox textBox = (TextBox)aSender;
      TextBox nextBox;
      bool controlKeyPressed = (aEventArgs.KeyboardDevice.Modifiers & ModifierKeys.Control) != 0;
      // Requires non-empty text, so an empty box never counts as fully selected.
      bool entireTextSelected = textBox.SelectionLength == textBox.Text.Length &&
                                textBox.Text.Length > 0;

      switch (aEventArgs.Key)
      {
        case Key.Space:
          {
            // Space is stopped at key-down. A leading or trailing space would otherwise pass the
            // number check in OnPreviewTextInput, as " 12" parses.
            aEventArgs.Handled = true;      // SPace will reject all inputs.
            break;
          }

        case Key.Back:
          {
            // Make certain to go back to the prior box when there is no length in the current one.
            if (textBox.Text == "" ||
                (textBox.CaretIndex == 0 && textBox.SelectionLength == 0))
            {
              // Apply caret to last position when focus is moved.
              if (FocusBackwardIfAvailable(textBox, out nextBox))
              {
                nextBox.CaretIndex = nextBox.Text.Length;
              }
            }

            break;
          }

        case Key.Home:
          {
            // Place to starting textbox. 
            if (mTextBoxes[0].Focus())
            {
              // Position caret to start.
              mTextBoxes[0].CaretIndex = 0;
              aEventArgs.Handled = true;
            }

            break;
          }

        case Key.End:
          {
            // Locate the last textbox which has a valid and active input length value.
            for (int i = mTextBoxes.Length - 1; i >= 0; i--)
            {
              TextBox lastActiveTextbox = mTextBoxes[i];

              if (lastActiveTextbox.Text.Length > 0)
              {
                // Place to last active textbox discovered.
                if (lastActiveTextbox.Focus())
                {
                  // Position caret to end of text.
                  lastActiveTextbox.CaretIndex = lastActiveTextbox.Text.Length;
                }

                aEventArgs.Handled = true;
                break;
              }
            }

            break;
          }

        case Key.Left:
          {
            // Without Ctrl, Left first collapses a full selection instead of leaving the box.
            if (entireTextSelected && !controlKeyPressed)
            {
              // Force-reset text selection.
              textBox.SelectionLength = 0;
              aEventArgs.Handled = true;
              break;
            }

            // Make certain to go back to the prior box when the second to the beginning cursor
            // is passed while holding SHIFT key. 
            if (textBox.CaretIndex == 0 && (textBox.SelectionLength == 0 || entireTextSelected))
            {
              // Apply caret to last position when focus is moved.
              if (FocusBackwardIfAvailable(textBox, out nextBox))
              {
                if (controlKeyPressed)
                {
                  // Highlight all text from older txtbox.
                  nextBox.SelectAll();
                }
                else
                {
                  nextBox.CaretIndex = nextBox.Text.Length;
                }
              }

              aEventArgs.Handled = true;
            }

            break;
          }

        case Key.Right:
          {
            // Make only if there is any actual selectable text.
            if (textBox.Text.Length > 0)
            {
              if (entireTextSelected && !controlKeyPressed)
              {
                // Just force auto back to the end of text if Ctrl is not being pressed and if 
                // everything has already been highlighted.
                textBox.CaretIndex = textBox.Text.Length;
                aEventArgs.Handled = true;
                break;
              }

              // Next box when second to the end cursor (technically End) is passed.
              if (textBox.CaretIndex == textBox.Text.Length || entireTextSelected)
              {
                // Apply caret to first position when focus is moved.
                if (FocusForwardIfAvailable(textBox, out nextBox))
                {
                  if (controlKeyPressed)
                  {
                    // Highlight all text from new foreboard.
                    nextBox.SelectAll();
                  }
                  else
                  {
                    nextBox.CaretIndex = 0;
                  }
                }

                aEventArgs.Handled = true;
              }
            }

            break;
          }

        // RESERVED for further numeric extension. 
        case Key.Prior: break;  // [PageUp]
        case Key.Next: break;   // [PageDn]
        case Key.Up: break;     // [UP]
        case Key.Down: break;   // [DOWN]
      }
    }

    private int GetBoxIndex(TextBox aTextBox)
    {
      for (int i = 0; i < mTextBoxes.Length; i++)
      {
        if (mTextBoxes[i] == aTextBox)
          return i;
      }

      // A box that is not one of the four gives -1.
      return -1;        // Not Found
    }
    #endregion // Operations 
  }
}

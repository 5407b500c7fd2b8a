/*
 * A WPF control for editing a MAC address as six two-digit hex text boxes taken from its template.
 * It keeps three forms in step: the boxes, the colon-separated Text property and the MacAddress
 * property. Setting MacAddress formats Text. Setting Text fills the boxes and, once it parses to
 * an address, sets MacAddress. Typing in a box rebuilds Text from all six boxes. The
 * mIsSelfUpdating flag stops these updates from feeding back into the boxes. Keyboard handlers let
 * only hex digits in and move focus between the boxes like a single field.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Controls
{
	[TemplatePart(Name = "Part6TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part1TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part2TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part3TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part4TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part5TextBox", Type = typeof(TextBox))]
	public class MacAddressEdit : Control
	{
		#region Static fields

		/// <summary>
		/// Six empty parts. UpdateTextBoxValues uses it for null or empty Text, and
		/// GenerateMacAddressText maps it back to null.
		/// </summary>
		private const string cNullTextString = ":::::";
		private const string cPartDelimiter = ":";
		private static readonly Regex mMacCharRegex;
		private static readonly Regex mMacPartRegex;

		#endregion

		#region Private fields

		/// <summary>
		/// True while the control itself writes the boxes or Text. UpdateTextBoxValues and
		/// TextBoxOnTextChanged return at once while it is set, which breaks the box → Text → box
		/// loop.
		/// </summary>
		private volatile Boolean mIsSelfUpdating;
		/// <summary>
		/// False until OnApplyTemplate has filled mTextBoxes; OnTextChanged ignores changes until
		/// then because there are no boxes to write.
		/// </summary>
		private Boolean mTemplateApplied;
		private TextBox[] mTextBoxes;

		#endregion
		
		#region Dependency properties

		public static readonly DependencyProperty MacAddressProperty;
		public static readonly DependencyProperty TextProperty;

		#endregion

		#region Constructors

		[SuppressMessage("Microsoft.Usage", "CA2222:DoNotDecreaseInheritedMemberVisibility", Justification = "WPF usage")]
		static MacAddressEdit()
		{
			// Both patterns are anchored with \A and \z, so the whole string must be one hex digit
			// or exactly two.
			mMacCharRegex = new Regex(@"\A[\da-fA-F]{1}\z");
			mMacPartRegex = new Regex(@"\A[\da-fA-F]{2}\z");

			MacAddressProperty = DependencyProperty.Register("MacAddress",
			                                                 typeof(PhysicalAddress),
			                                                 typeof(MacAddressEdit),
			                                                 new FrameworkPropertyMetadata(PhysicalAddress.None,
			                                                                               FrameworkPropertyMetadataOptions.
			                                                                               	BindsTwoWayByDefault,
			                                                                               OnMacAddressChanged));
			TextProperty = DependencyProperty.Register("Text",
			                                           typeof(String),
			                                           typeof(MacAddressEdit),
			                                           new FrameworkPropertyMetadata(null,
			                                                                         FrameworkPropertyMetadataOptions.
			                                                                         	BindsTwoWayByDefault,
			                                                                         OnTextChanged));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(MacAddressEdit), new FrameworkPropertyMetadata(typeof(MacAddressEdit)));
		}

		#endregion

		#region Public properties

		public String Text
		{
			get { return (String) GetValue(TextProperty); }
			set { SetValue(TextProperty, value); }
		}

		public PhysicalAddress MacAddress
		{
			get { return (PhysicalAddress) GetValue(MacAddressProperty); }
			set { SetValue(MacAddressProperty, value); }
		}

		#endregion

		#region Public methods

		public override void OnApplyTemplate()
		{
			// The template must supply all six parts, because the loop below subscribes to every
			// box.
			mTextBoxes = new TextBox[6];
			mTextBoxes[0] = (TextBox)Template.FindName("Part1TextBox", this);
			mTextBoxes[1] = (TextBox)Template.FindName("Part2TextBox", this);
			mTextBoxes[2] = (TextBox)Template.FindName("Part3TextBox", this);
			mTextBoxes[3] = (TextBox)Template.FindName("Part4TextBox", this);
			mTextBoxes[4] = (TextBox)Template.FindName("Part5TextBox", this);
			mTextBoxes[5] = (TextBox)Template.FindName("Part6TextBox", this);

			foreach (var textBox in mTextBoxes)
			{
				textBox.PreviewKeyDown += TextBoxOnPreviewKeyDown;
				textBox.PreviewTextInput += TextBoxOnPreviewTextInput;
				textBox.TextChanged += TextBoxOnTextChanged;

				// Cancel paste/cut operations
				textBox.CommandBindings.Add(new CommandBinding(ApplicationCommands.Paste, null, CancelCommand));
				textBox.CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, null, CancelCommand));
			}

			//Text property initialization
			UpdateTextBoxValues(Text);
			base.OnApplyTemplate();
			// Set last so that Text changes made during setup are not routed to the boxes.
			mTemplateApplied = true;
		}

		protected override void OnTemplateChanged(System.Windows.Controls.ControlTemplate aOldTemplate, System.Windows.Controls.ControlTemplate aNewTemplate)
		{
			// A new template brings new boxes, so Text changes are ignored until OnApplyTemplate
			// runs again.
			mTemplateApplied = false;
			base.OnTemplateChanged(aOldTemplate, aNewTemplate);
		}

		#region Dependency propery event handlers

		protected virtual void OnMacAddressChanged(DependencyPropertyChangedEventArgs aEventArgs)
		{
			// Reference comparison of the boxed values.
			if (aEventArgs.OldValue == aEventArgs.NewValue) return;
			if (MacAddress == null) return;

			// BitConverter gives dash-separated hex, for example bytes 00 1A 2B 3C 4D 5E become
			// "00-1A-2B-3C-4D-5E" and then "00:1A:2B:3C:4D:5E". PhysicalAddress.None has no bytes,
			// so Text becomes empty and every box is cleared.
			Text = BitConverter.ToString(MacAddress.GetAddressBytes()).Replace("-", cPartDelimiter);
		}

		protected void OnTextChanged(DependencyPropertyChangedEventArgs aEventArgs)
		{
			if (!mTemplateApplied) return;

			if (aEventArgs.OldValue == aEventArgs.NewValue) return;

			// Returns early while the change comes from typing, so the user's boxes are not
			// rewritten.
			UpdateTextBoxValues(aEventArgs.NewValue as String);

			try
			{
				// PhysicalAddress.Parse expects dashes. A partly filled value such as "0A:::::"
				// becomes "0A-----" and throws, and so does null Text; the catch keeps the last
				// complete MacAddress.
				PhysicalAddress physicalAddress = PhysicalAddress.Parse(((String)aEventArgs.NewValue).Replace(cPartDelimiter, "-").ToUpperInvariant());
				// A result equal to None is never assigned, so clearing the boxes does not clear
				// MacAddress.
				if (!PhysicalAddress.None.Equals(physicalAddress)) MacAddress = physicalAddress;
			}
			catch
			{
				//Do nothing
			}
		}

		#endregion

		#endregion

		#region Static properties

		private static Regex MacPartRegex { get { return mMacPartRegex; } }
		private static Regex MacCharRegex { get { return mMacCharRegex; } }

		#endregion

		/// <summary>
		/// Setting Handled stops the query from routing on, so the box's own paste or cut binding
		/// is not consulted.
		/// </summary>
		private static void CancelCommand(Object aSender, CanExecuteRoutedEventArgs aEventArgs)
		{
			aEventArgs.CanExecute = false;
			aEventArgs.Handled = true;
		}

		/// <summary>
		/// Requires exactly six ':'-separated parts, and each non-empty part must be two hex
		/// digits. All parts are checked before any box is written. Example: "0a:1b:::::" fills
		/// "0A" and "1B" and empties the rest, while "0A:1B" throws ArgumentException.
		/// </summary>
		private void UpdateTextBoxValues(String aValue)
		{
			if (mIsSelfUpdating) return;

			var value = String.IsNullOrEmpty(aValue) ? cNullTextString : aValue;
			String[] macParts = value.Split(new []{Char.Parse(cPartDelimiter)});

			if(macParts.Length != mTextBoxes.Length)
				throw new ArgumentException("Incorrect Text property format");

			for(Int32 index = 0; index < macParts.Length; index++)
			{
				if (macParts[index] == String.Empty)
					continue;

				String corrected;
				if (CheckMacAddressPartFormat(macParts[index], out corrected))
					macParts[index] = corrected;
				else
					throw new ArgumentException("Incorrect Text property format");
			}

			// Setting the flag keeps the boxes' TextChanged handler from rebuilding Text part-way
			// through.
			mIsSelfUpdating = true;
			for(Int32 index = 0; index < mTextBoxes.Length; index++)
			{
				mTextBoxes[index].Text = macParts[index];
			}
			mIsSelfUpdating = false;
		}

		#region Dependency property event handlers

		private static void OnMacAddressChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
		{
			((MacAddressEdit)aDependencyObject).OnMacAddressChanged(aEventArgs);
		}

		private static void OnTextChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
		{
			((MacAddressEdit)aDependencyObject).OnTextChanged(aEventArgs);
		}

		#endregion

		#region Static methods

		private static Boolean CheckMacAddressPartFormat(String aMacPart, out String aOutMacPart)
		{
			// A single digit such as "A" fails, so external Text must hold complete parts. Typed
			// single digits never reach this check because of mIsSelfUpdating.
			if (String.IsNullOrEmpty(aMacPart) || !MacPartRegex.IsMatch(aMacPart))
			{
				aOutMacPart = null;
				return false;
			}

			aOutMacPart = aMacPart.ToUpperInvariant();
			return true;
		}

		#region Dependency property event handlers

		private void TextBoxOnTextChanged(Object aSender, TextChangedEventArgs aEventArgs)
		{
			if (mIsSelfUpdating)
				return;

			// Set before writing Text, so OnTextChanged leaves the boxes alone but still tries to
			// parse a complete address into MacAddress.
			mIsSelfUpdating = true;

			Text = GenerateMacAddressText();

			TextBox sender = (TextBox)aSender;
			// Only the focused box auto-advances, once it holds two characters.
			if (sender.IsFocused && sender.Text.Length == 2)
			{
				TextBox forwardFocusBox;
				FocusForwardIfAvailable(sender, out forwardFocusBox);
			}

			mIsSelfUpdating = false;
		}

		private String GenerateMacAddressText()
		{
			var text = String.Format("{0}:{1}:{2}:{3}:{4}:{5}", mTextBoxes[0].Text
			                                                  , mTextBoxes[1].Text
			                                                  , mTextBoxes[2].Text
			                                                  , mTextBoxes[3].Text
			                                                  , mTextBoxes[4].Text
			                                                  , mTextBoxes[5].Text);
			// For example, boxes "0A" and five empty ones give "0A:::::". All empty gives null.
			return cNullTextString == text ? null : text;
		}

		#endregion

		/// <summary>
		/// Returns false with a null box at the last position, or false when Focus fails.
		/// </summary>
		private Boolean FocusForwardIfAvailable(TextBox aCurrentTextBox, out TextBox aNewTextBox)
		{
			// A box not found gives -1, which this method turns into a move to the first box.
			Int32 currentBoxIndex = GetBoxIndex(aCurrentTextBox);
			if (currentBoxIndex < mTextBoxes.Length - 1)
			{
				aNewTextBox = mTextBoxes[currentBoxIndex + 1];
				return aNewTextBox.Focus();
			}

			aNewTextBox = null;
			return false;
		}

		private Boolean FocusBackwardIfAvailable(TextBox aCurrentTextBox, out TextBox aNewTextBox)
		{
			Int32 currentBoxIndex = GetBoxIndex(aCurrentTextBox);
			if (currentBoxIndex > 0)
			{
				aNewTextBox = mTextBoxes[currentBoxIndex - 1];
				return aNewTextBox.Focus();
			}

			aNewTextBox = null;
			return false;
		}

		#region Preview event handlers

		/// <summary>
		/// Builds the text the box would hold if the input replaced the selection, and rejects it
		/// unless it is one or two hex digits. Example: "A" plus "3" gives "A3", which is accepted;
		/// "A3" plus "1" gives "A31", which is rejected, so a box never exceeds two characters.
		/// </summary>
		private void TextBoxOnPreviewTextInput(Object aSender, TextCompositionEventArgs aEventArgs)
		{
			var textBox = (TextBox)aSender;

			var text = textBox.Text;
			text = text.Remove(textBox.SelectionStart, textBox.SelectionLength);
			text = text.Insert(textBox.SelectionStart, aEventArgs.Text);

			if (!MacCharRegex.IsMatch(text) && !MacPartRegex.IsMatch(text))
			{
				aEventArgs.Handled = true;
			}
		}

		private void TextBoxOnPreviewKeyDown(Object aSender, KeyEventArgs aEventArgs)
		{
			TextBox textBox = (TextBox) aSender;
			var controlKeyPressed = ((aEventArgs.KeyboardDevice.Modifiers & ModifierKeys.Control) != 0);
			// True only when the whole non-empty text is selected.
			var selectionEqualsText = textBox.SelectionLength == textBox.Text.Length && textBox.Text.Length > 0;
			switch (aEventArgs.Key)
			{
				case Key.Space: aEventArgs.Handled = true;
					break;
				case Key.Back:
					if (textBox.Text == String.Empty || (textBox.CaretIndex == 0 && textBox.SelectionLength == 0))
					{
						TextBox newTextBox;
						if (FocusBackwardIfAvailable(textBox, out newTextBox))
							newTextBox.CaretIndex = newTextBox.Text.Length;
					}
					break;
				case Key.Home:
					// Home jumps to the start of the first box.
					if(mTextBoxes[0].Focus())
					{
						mTextBoxes[0].CaretIndex = 0;
						aEventArgs.Handled = true;
					}
					break;
				case Key.End:
					// End goes to the last non-empty box. If every box is empty the key is left
					// unhandled.
					for(var index = mTextBoxes.Length - 1; index >= 0; index--)
					{
						var tempTextBox = mTextBoxes[index];
						if (tempTextBox.Text.Length <= 0)
							continue;

						if(tempTextBox.Focus())
						{
							tempTextBox.CaretIndex = tempTextBox.Text.Length;
						}
						aEventArgs.Handled = true;
						break;
					}
					break;
				case Key.Left:
					// With everything selected, plain Left collapses the selection instead of
					// leaving the box.
					if(selectionEqualsText && !controlKeyPressed)
					{
						textBox.SelectionLength = 0;
						aEventArgs.Handled = true;
					}
					else if(textBox.CaretIndex == 0 && (textBox.SelectionLength == 0 || selectionEqualsText))
					{
						TextBox newTextBox;
						// Ctrl selects the whole previous box; otherwise the caret goes to its
						// end.
						if (FocusBackwardIfAvailable(textBox, out newTextBox))
							if(controlKeyPressed)
								newTextBox.SelectAll();
							else
								newTextBox.CaretIndex = newTextBox.Text.Length;
						aEventArgs.Handled = true;
					}
					break;
				case Key.Right:
					//Apply only when text box contains some text at least 1 char
					if(textBox.Text.Length > 0)
					{
						if(selectionEqualsText && !controlKeyPressed)
						{
							textBox.CaretIndex = textBox.Text.Length;
							aEventArgs.Handled = true;
						}
						else if (textBox.CaretIndex == textBox.Text.Length || (selectionEqualsText))
						{
							TextBox newTextBox;
							if (FocusForwardIfAvailable(textBox, out newTextBox))
								if(controlKeyPressed)
									newTextBox.SelectAll();
								else
									newTextBox.CaretIndex = 0;
							aEventArgs.Handled = true;
						}
					}
					break;
				case Key.PageUp: break;
				case Key.PageDown: break;
				case Key.Up: break;
			}
		}

		#endregion

		/// <summary>
		/// Matches by reference and returns -1 when the box is not one of the six.
		/// </summary>
		private Int32 GetBoxIndex(TextBox aTextBox)
		{
			for(Int32 index = 0; index < mTextBoxes.Length; index++)
			{
				if(mTextBoxes[index] == aTextBox)
				{
					return index;
				}
			}
			return -1;
		}

		#endregion
	}
}

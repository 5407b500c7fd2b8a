/*
 * Edits a DAKCode through four templated text boxes, each taking up to four characters that pass
 * an A to Z check after upper-casing. Typing in a box rebuilds DAK from all four boxes through
 * UpdateDAKProperty, and a full box or a typed "-" moves focus to the next box. Setting DAK from
 * outside splits it with GetDAKParts and writes the parts back into the boxes. Both directions
 * share the mIsSelfUpdating flag so neither path re-triggers the other. OnApplyTemplate must run
 * before any box is read or written, and mTemplateApplied keeps DAK changes from touching the
 * boxes until it has.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixtanix.IxleLix.Core.Controls
{
	/// <summary>
	/// Four boxes of four letters joined by "-" into a DAKCode; a bad combination sets DAK to null.
	/// </summary>
	[TemplatePart(Name = "Part3TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part1TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part2TextBox", Type = typeof(TextBox))]
	[TemplatePart(Name = "Part4TextBox", Type = typeof(TextBox))]
	public class DAKEdit : Control
	{
		#region Local constants

		private const Int32 cDakPartLength = 4;
		private const String cPartDelimiter = "-";

		#endregion

		#region Private fields

		/// <summary>
		/// Set while UpdateTextBoxValues or OnTextChanged is writing, and OnDAKChanged,
		/// UpdateTextBoxValues and OnTextChanged all return at once while it is set.
		/// </summary>
		private volatile Boolean mIsSelfUpdating;
		/// <summary>
		/// True from the end of OnApplyTemplate until the next OnTemplateChanged. A DAK set outside
		/// that window leaves the boxes alone, and OnApplyTemplate loads whatever DAK holds by
		/// then.
		/// </summary>
		private Boolean mTemplateApplied;
		/// <summary>
		/// Holds the parts in order Part1 to Part4; focus moves and GetBoxIndex rely on that order.
		/// The list is null until OnApplyTemplate runs.
		/// </summary>
		private List<TextBox> mTextBoxes;

		#endregion

		#region Dependency properties

		public static readonly DependencyProperty DAKProperty;

		#endregion

		#region Constructors

		[SuppressMessage("Microsoft.Usage", "CA2222:DoNotDecreaseInheritedMemberVisibility", Justification = "WPF usage")]
		static DAKEdit()
		{
			// Two-way by default so a binding receives the values built from the boxes; the null
			// default shows as four empty boxes.
			DAKProperty = DependencyProperty.Register("DAK",
			                                          typeof(DAKCode),
			                                          typeof(DAKEdit),
			                                          new FrameworkPropertyMetadata(null,
			                                                                        FrameworkPropertyMetadataOptions.
			                                                                        	BindsTwoWayByDefault,
			                                                                        OnDAKChanged));
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DAKEdit), new FrameworkPropertyMetadata(typeof(DAKEdit)));
		}

		#endregion

		#region Public properties

		public DAKCode DAK
		{
			get { return (DAKCode) GetValue(DAKProperty); }
			set { SetValue(DAKProperty, value); }
		}

		#endregion

		#region Public methods

		public override void OnApplyTemplate()
		{
			// A missing part leaves null in the list, and the loop below then throws when it sets
			// MaxLength on it.
			mTextBoxes = new List<TextBox>(cDakPartLength)
			{
				(TextBox) Template.FindName("Part1TextBox", this),
				(TextBox) Template.FindName("Part2TextBox", this),
				(TextBox) Template.FindName("Part3TextBox", this),
				(TextBox) Template.FindName("Part4TextBox", this)
			};

			foreach (var textBox in mTextBoxes)
			{
				// Reaching MaxLength is what moves focus forward in OnTextChanged.
				textBox.MaxLength = cDakPartLength;
				textBox.PreviewKeyDown += OnPreviewKeyDown;
				textBox.PreviewTextInput += OnPreviewTextInput;
				textBox.TextChanged += OnTextChanged;

				// Cancel cut operations
				textBox.CommandBindings.Add(new CommandBinding(ApplicationCommands.Cut, null, CancelCommand));
			}

			//Text property initialization
			UpdateTextBoxValues(DAK);
			base.OnApplyTemplate();
			// Set only after the boxes are filled, so DAK changes raised before this point never
			// reach UpdateTextBoxValues.
			mTemplateApplied = true;
		}

		protected override void OnTemplateChanged(System.Windows.Controls.ControlTemplate aOldTemplate, System.Windows.Controls.ControlTemplate aNewTemplate)
		{
			mTemplateApplied = false;
			base.OnTemplateChanged(aOldTemplate, aNewTemplate);
		}

		#region Dependency property event handlers

		protected void OnDAKChanged(DependencyPropertyChangedEventArgs aEventArgs)
		{
			// Skips the echo of DAK values that this control writes from its own boxes.
			if (mIsSelfUpdating) return;
			if (!mTemplateApplied) return;

			// This is a reference comparison, so the boxes are rewritten for any new DAKCode
			// instance.
			if (aEventArgs.OldValue == aEventArgs.NewValue) return;

			UpdateTextBoxValues((DAKCode)aEventArgs.NewValue);
		}

		#endregion

		#endregion

		private static void CancelCommand(Object aSender, CanExecuteRoutedEventArgs aEventArgs)
		{
			// Marking the query handled stops it from reaching other bindings, so Cut stays
			// disabled in every box.
			aEventArgs.CanExecute = false;
			aEventArgs.Handled = true;
		}

		private void UpdateTextBoxValues(DAKCode aDak)
		{
			if (mIsSelfUpdating) return;

			mIsSelfUpdating = true;

			// Null DAK clears all boxes; the loop trusts GetDAKParts to give at most four parts.
			var parts = aDak == null ? new[]{String.Empty, String.Empty, String.Empty, String.Empty} : aDak.GetDAKParts();
			// For example, parts "ABCD", "EFGH", "IJKL", "MNOP" fill boxes 0 to 3. If fewer parts
			// come back, the later boxes keep their old text.
			for(Int32 index = 0; index < parts.Length; index++)
			{
				// Each write raises TextChanged, which returns early because the guard is set.
				mTextBoxes[index].Text = parts[index];
			}

			mIsSelfUpdating = false;
		}

		#region Dependency property static event handlers

		private static void OnDAKChanged(DependencyObject aDependencyObject, DependencyPropertyChangedEventArgs aEventArgs)
		{
			((DAKEdit)aDependencyObject).OnDAKChanged(aEventArgs);
		}

		#endregion

		#region Preview event handlers

		private void OnPreviewTextInput(Object aSender, TextCompositionEventArgs aEventArgs)
		{
			TextBox sender = (TextBox)aSender;

			//Process delimiter
			if(aEventArgs.Text == cPartDelimiter && sender.Text.Length > 0)
			{
				TextBox forwardFocusBox;
				if (FocusForwardIfAvailable(sender, out forwardFocusBox))
				{
					forwardFocusBox.SelectAll();
				}
			}

			//Generate text after text input
			var text = sender.Text;
			// Example: box "ABC" with "B" selected (start 1, length 1) and input "x" gives "AXC",
			// which passes.
			text = text.Remove(sender.SelectionStart, sender.SelectionLength);
			// Input is upper-cased only for the check; lower-case letters are accepted but
			// inserted as typed.
			text = text.Insert(sender.SelectionStart, aEventArgs.Text.ToUpper());

			//Check characters
			if (!IsTextAllowed(text))
			{
				aEventArgs.Handled = true;
			}
		}

		private void OnPreviewKeyDown(Object aSender, KeyEventArgs aEventArgs)
		{
			TextBox textBox = (TextBox)aSender;
			TextBox newTextBox;
			var controlKeyPressed = (aEventArgs.KeyboardDevice.Modifiers & ModifierKeys.Control) != 0;
			// False for an empty box, so the selection branches below never fire there.
			var selectionEqualsText = textBox.SelectionLength == textBox.Text.Length && textBox.Text.Length > 0;
			switch (aEventArgs.Key)
			{
				// Space is swallowed because it could never pass the letter check anyway.
				case Key.Space: aEventArgs.Handled = true;
					break;
				case Key.Back:
					// The key is not marked handled here, so the box keeps its normal Backspace
					// handling.
					if (textBox.Text == String.Empty || (textBox.CaretIndex == 0 && textBox.SelectionLength == 0))
					{
						if (FocusBackwardIfAvailable(textBox, out newTextBox))
							newTextBox.CaretIndex = newTextBox.Text.Length;
					}
					break;
				case Key.Home:
					if(mTextBoxes[0].Focus())
					{
						mTextBoxes[0].CaretIndex = 0;
						aEventArgs.Handled = true;
					}
					break;
				case Key.End:
					// End goes to the end of the last box with text. When every box is empty, the
					// key is left unhandled.
					for(var index = mTextBoxes.Count - 1; index >= 0; index--)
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
					// Without Ctrl, a fully selected box only loses its selection on the first
					// Left press.
					if(selectionEqualsText && !controlKeyPressed)
					{
						textBox.SelectionLength = 0;
						aEventArgs.Handled = true;
					}
					else if(textBox.CaretIndex == 0 && (textBox.SelectionLength == 0 || selectionEqualsText))
					{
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
							if (FocusForwardIfAvailable(textBox, out newTextBox))
								if(controlKeyPressed)
									newTextBox.SelectAll();
								else
									newTextBox.CaretIndex = 0;
							aEventArgs.Handled = true;
						}
					}
					break;
				// These keys are listed but take no action and stay unhandled.
				case Key.PageUp: break;
				case Key.PageDown: break;
				case Key.Up: break;
			}
		}

		private void OnTextChanged(Object aSender, TextChangedEventArgs aEventArgs)
		{
			if (mIsSelfUpdating)
				return;

			TextBox sender = (TextBox)aSender;

			mIsSelfUpdating = true;

			// This runs with the guard set, so OnDAKChanged ignores the new value and the caret in
			// the typed box is left where it was.
			UpdateDAKProperty();

			// A full box moves focus on and selects the next box so its content is overwritten by
			// typing.
			if (sender.IsFocused && sender.Text.Length == sender.MaxLength)
			{
				TextBox forwardFocusBox;
				if (FocusForwardIfAvailable(sender, out forwardFocusBox))
				{
					forwardFocusBox.SelectAll();
				}
			}

			mIsSelfUpdating = false;
		}

		#endregion

		#region Helper methods

		private void UpdateDAKProperty()
		{
			try
			{
				// DAKCode gets the four box texts in box order, whether or not they are full.
				DAK = new DAKCode(mTextBoxes[0].Text
				                , mTextBoxes[1].Text
				                , mTextBoxes[2].Text
				                , mTextBoxes[3].Text);
			}
			catch (ArgumentException)
			{
				// DAKCode rejecting the parts with ArgumentException turns DAK into null while the
				// boxes keep what was typed.
				mIsSelfUpdating = true;

				DAK = null;

				mIsSelfUpdating = false;
			}
		}

		private Boolean FocusForwardIfAvailable(TextBox aCurrentTextBox, out TextBox aNewTextBox)
		{
			var currentBoxIndex = GetBoxIndex(aCurrentTextBox);
			if(currentBoxIndex < mTextBoxes.Count - 1)
			{
				aNewTextBox = mTextBoxes[currentBoxIndex + 1];
				// Returns the result of Focus, so callers change the caret or selection only when
				// focus actually moved.
				return aNewTextBox.Focus();
			}

			aNewTextBox = null;
			return false;
		}

		private Boolean FocusBackwardIfAvailable(TextBox aCurrentTextBox, out TextBox aNewTextBox)
		{
			Int32 currentBoxIndex = GetBoxIndex(aCurrentTextBox);
			if(currentBoxIndex > 0)
			{
				aNewTextBox = mTextBoxes[currentBoxIndex - 1];
				return aNewTextBox.Focus();
			}

			aNewTextBox = null;
			return false;
		}

		private Boolean IsTextAllowed(IEnumerable<Char> aString)
		{
			// Only A to Z pass, so digits are refused; an empty string passes, which allows
			// deletions.
			var isTextAllowed =
				aString.All(aChar =>
				            aChar >= 'A' && aChar <= 'Z');

			return isTextAllowed;
		}

		private Int32 GetBoxIndex(TextBox aBox)
		{
			// Matches by reference and returns -1 for a box that is not one of the four.
			return mTextBoxes.IndexOf(aBox);
		}

		#endregion
	}
}

/*
 * Defines a control with no code-drawn look that exposes a progress flag, a caption text and an
 * optional command with its content and visibility as dependency properties. Its static
 * constructor points the default style key at this type, so the control's appearance comes from a
 * style keyed to ProgressCircle. StartProgress and StopProgress write the same flag as the
 * ActionInProgress property, so callers can use either path.
 */
namespace Ixtanix.IxleLix.Core.Controls {
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class ProgressCircle : Control {

        /// <summary>
        /// Defaults to false, so a new control reports no action in progress until set; no change
        /// callback is registered, so this class runs no code when it changes.
        /// </summary>
        public static readonly DependencyProperty ActionInProgressProperty = DependencyProperty.Register(
            "ActionInProgress",
            typeof(bool),
            typeof(ProgressCircle),
            new FrameworkPropertyMetadata(false));

        /// <summary>
        /// The command content property
        /// </summary>
        public static readonly DependencyProperty CommandContentProperty = DependencyProperty.Register(
            "CommandContent", 
            typeof(object),
            typeof(ProgressCircle), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// The command control visibility property
        /// </summary>
        public static readonly DependencyProperty CommandControlVisibilityProperty = DependencyProperty.Register(
            "CommandControlVisibility", 
            typeof(Visibility), 
            typeof(ProgressCircle), 
            new FrameworkPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// The command property
        /// </summary>
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ProgressCircle), new FrameworkPropertyMetadata(null));
        
        /// <summary>
        /// The text property
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(ProgressCircle), new FrameworkPropertyMetadata(null));

        static ProgressCircle() {
            // Without this override the control would use the base Control style key and get no
            // ProgressCircle-specific look.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProgressCircle), new FrameworkPropertyMetadata(typeof(ProgressCircle)));
        }

        public bool ActionInProgress {
            get {
                return (bool)GetValue(ActionInProgressProperty);
            }
            set {
                SetValue(ActionInProgressProperty, value);
            }
        }

        public string Text {
            get {
                return (string)GetValue(TextProperty);
            }
            set {
                SetValue(TextProperty, value);
            }
        }
        

        /// <summary>
        /// Only stores the command; nothing in this class executes it or checks whether it can
        /// execute.
        /// </summary>
        public ICommand Command {
            get {
                return (ICommand)GetValue(CommandProperty);
            }
            set {
                SetValue(CommandProperty, value);
            }
        }

        /// <summary>
        /// Command button content
        /// </summary>
        public object CommandContent {
            get {
                // Returned without a cast because the content may be any object, such as a string
                // or an element.
                return GetValue(CommandContentProperty);
            }

            set {
                SetValue(CommandContentProperty, value);
            }
        }

        /// <summary>
        /// Command button control visibilty
        /// </summary>
        public Visibility CommandControlVisibility {
            get {
                // Defaults to Visible, so the command part shows unless a caller hides or
                // collapses it.
                return (Visibility)GetValue(CommandControlVisibilityProperty);
            }

            set {
                SetValue(CommandControlVisibilityProperty, value);
            }
        }

        public void StartProgress() {
            // Writes the local value of the same property the ActionInProgress setter writes, so
            // both ways of starting are interchangeable.
            SetValue(ActionInProgressProperty, true);
        }

        public void StopProgress() {
            // Resets the flag to its default value of false as a local value.
            SetValue(ActionInProgressProperty, false);
        }
    }
}

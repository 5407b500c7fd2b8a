/*
 * Defines a user control that holds two strings, a title and a subtitle, as WPF dependency
 * properties so markup can set, style or bind them. Each CLR property only forwards to GetValue or
 * SetValue on its registered field.
 */
namespace Ixtanix.IxleLix.Core.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for ErrorBlock.xaml
    /// </summary>
    public partial class ErrorBlock : UserControl
    {
        /// <summary>
        /// The field is registered under the name "SubTitle", which matches the CLR wrapper below.
        /// An instance that is never given a value reads back the literal string "SubTitle".
        /// </summary>
        public static readonly DependencyProperty SubTitleTextProperty = DependencyProperty.Register("SubTitle",
                                                                                                    typeof(string),
                                                                                                    typeof(ErrorBlock),
                                                                                                    new FrameworkPropertyMetadata("SubTitle"));

        /// <summary>
        /// This follows the same pattern, so an unset Title returns the string "Title".
        /// </summary>
        public static readonly DependencyProperty TitleTextProperty = DependencyProperty.Register("Title",
                                                                                                    typeof(string),
                                                                                                    typeof(ErrorBlock),
                                                                                                    new FrameworkPropertyMetadata("Title"));

        public ErrorBlock()
        {
            // Loads the paired XAML markup, which must happen before the control's visual children
            // exist.
            this.InitializeComponent();
        }

        public string Title
        {
            get { return (string)GetValue(TitleTextProperty); }
            set { SetValue(TitleTextProperty, value); }
        }

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleTextProperty); }
            set { SetValue(SubTitleTextProperty, value); }
        }
    }
    
}

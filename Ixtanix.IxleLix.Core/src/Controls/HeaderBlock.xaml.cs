/*
 * Defines a user control that exposes a header string and a subheader string as WPF dependency
 * properties for markup to set or bind. The CLR properties are thin wrappers over GetValue and
 * SetValue, because WPF may skip them and write the dependency property directly.
 */
namespace Ixtanix.IxleLix.Core.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for HeaderBlock.xaml
    /// </summary>
    public partial class HeaderBlock : UserControl
    {
        /// <summary>
        /// The default metadata value is null, so an unset SubHeader reads back null rather than
        /// placeholder text.
        /// </summary>
        public static readonly DependencyProperty SubHeaderProperty = DependencyProperty.Register("SubHeader",
                                                                                               typeof(string),
                                                                                               typeof(HeaderBlock),
                                                                                               new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header",
                                                                                                  typeof(string),
                                                                                                  typeof(HeaderBlock),
                                                                                                  new FrameworkPropertyMetadata(null));
        public HeaderBlock()
        {
            // InitializeComponent builds the child elements from the paired XAML; until it runs,
            // the control has no content.
            this.InitializeComponent();
        }

        public string Header
        {
            get { return (string)this.GetValue(HeaderProperty); }
            set { this.SetValue(HeaderProperty, value); }
        }

        public string SubHeader
        {
            get { return (string)this.GetValue(SubHeaderProperty); }
            set { this.SetValue(SubHeaderProperty, value); }
        }
    }
}

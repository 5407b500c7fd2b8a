using System.Windows.Input;
using System.Windows.Controls;
using System.Windows;

namespace Ixtanix.IxleLix.Core.Views
{
    /// <summary>
    /// Interaction logic for AccessCredentialsActionView.xaml
    /// </summary>
    public partial class AccessCredentialsActionView : UserControl
    {
        #region Constructors

        /// <summary>
        /// Default ctor.
        /// </summary>
        public AccessCredentialsActionView()
        {
            InitializeComponent();
            // Keyboard focus can only be given once the control is in a loaded visual tree, so it
            // is set on Loaded rather than in the constructor.
            Loaded += ViewLoaded;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Метод вызывается после того, как страница была загружена,
        /// и устанавливает фокус клавиатуры на представление.
        /// </summary>
        /// <param name="aSender">Объект, инициализирующий событие.</param>
        /// <param name="aEventArgs">Аргументы события.</param>
        private void ViewLoaded(object aSender, RoutedEventArgs aEventArgs)
        {
            Keyboard.Focus(this);
        }

        #endregion // Private methods
    }
}

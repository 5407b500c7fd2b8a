namespace Ixtanix.IxleLix.Core.Controls
{
  using System;
  using System.Windows.Controls;

  /// <summary>
  /// Interaction logic for VersionBlock.xaml
  /// </summary>
  public partial class VersionBlock : UserControl
  {
    public VersionBlock()
    {
      this.InitializeComponent();
      // Shows every defined part of the version of the assembly defining IxleLixApplication.
      this.VersionBar.Text = typeof(IxleLixApplication).Assembly.GetName().Version.ToString();
    }
  }
}

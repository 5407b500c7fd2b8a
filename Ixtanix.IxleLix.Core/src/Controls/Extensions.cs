/*
 * Places a window centered over its owner, using both windows' positions and sizes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Ixtanix.IxleLix.Core.Controls
{
  public static class Extensions
  {
    public static void SetAlignmentToOwnerCenter(this Window aWindow)
    {
      if (aWindow.Owner == null)
        throw new NullReferenceException("Owner can not be null");

      var ownerWindow = aWindow.Owner;
      // Owner Left 100, Width 800 and window Width 200 give Left 400.
      aWindow.Left = ownerWindow.Left + (ownerWindow.Width / 2) - (aWindow.Width / 2);
      aWindow.Top = ownerWindow.Top + (ownerWindow.Height / 2) - (aWindow.Height / 2);
    }

  }
}

/*
 * Tells handlers whether this activation also ran first-time initialization.
 */
using System;

namespace Ixtanix.IxleLix.Core.ViewModels
{
	public class ActivationEventArgs : EventArgs
	{
		#region Properties

		public bool WasInitialized { get; set; }
		#endregion
	}
}

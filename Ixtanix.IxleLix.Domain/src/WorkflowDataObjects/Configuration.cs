/*
 * Builds a name-to-value parameter map from a device part when a subclass is constructed. The map
 * is created on first access and then filled from the part's parameter list.
 */
using System.Collections;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects
{
	public abstract class Configuration
	{
		protected Configuration(IDevicePart aDevicePart)
		{
			if (aDevicePart == null)
				throw new System.ArgumentNullException("aDevicePart");
			GetDevicePartParameters(aDevicePart);
		}

		private IDictionary<string, string> mParameters;
		public IDictionary<string, string> Parameters
		{
			get
			{
				if (mParameters == null)
					mParameters = new Dictionary<string, string>(); 
				return mParameters; 
			}
		}

		private void GetDevicePartParameters(IDevicePart aDevicePart)
		{
			foreach (var aDevicePartParameter in aDevicePart.DevicePartParameters)
			{
				// Dictionary.Add throws ArgumentException if two part parameters share a name.
				Parameters.Add(aDevicePartParameter.Name, aDevicePartParameter.Value);
			}
		}
	}
}

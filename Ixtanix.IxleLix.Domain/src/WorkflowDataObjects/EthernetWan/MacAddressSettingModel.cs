/*
 * Holds the user's MAC address choice for the WAN port as a setting mode and an address string,
 * with no checks on either.
 */
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan
{
	public class MacAddressSettingModel
	{
		private MacAddressSettingMode mMacAddressSettingMode;
		public MacAddressSettingMode MacAddressSettingMode
		{
			get
			{
				return mMacAddressSettingMode;
			}

			set
			{
				mMacAddressSettingMode = value;
			}
		}

		private string mMacAddress;
		public string MacAddress
		{
			get
			{
				return mMacAddress;
			}

			set
			{
				mMacAddress = value;
			}
		}
	}
}

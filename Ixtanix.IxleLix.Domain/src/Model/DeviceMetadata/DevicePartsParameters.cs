namespace Ixtanix.IxleLix.Domain.Model.DeviceMetadata
{
	/// <summary>
	/// Names of the device part parameters read by the program.
	/// </summary>
	public static class DevicePartsParameters
	{
		/// <summary>
		/// Parameters of the ADSL part.
		/// </summary>
		public static class ADSL
		{
			public const string PPPOARestartRequired = "PPPOARestartRequired";
		}
	}
}

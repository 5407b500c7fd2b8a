/*
 * A VDSL device part entity: a DevicePart with no extra fields that reports DevicePartType.VDSL.
 */
using System;
using System.Runtime.Serialization;

using System.Data.Objects.DataClasses;


namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
	[Serializable]
	[EdmEntityType(NamespaceName = "SupportedDevicesModel", Name = "VdslPart")]
	[DataContract(IsReference = true)]
	public class VdslPart : DevicePart, IVdslPart, IDevicePart
	{
		public override DevicePartType DevicePartType
		{
			get
			{
				return DevicePartType.VDSL;
			}
		}

		/// <summary>
		/// Sets only the key; the caller supplies the Guid.
		/// </summary>
		public static VdslPart CreateVdslPart(Guid id)
		{
			return new VdslPart
			{
				Id = id
			};
		}

		public VdslPart()
		{
		}
	}
}

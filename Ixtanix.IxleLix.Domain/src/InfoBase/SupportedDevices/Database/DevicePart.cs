/*
 * An abstract entity for one part of a supported device in the SupportedDevicesModel. It has a
 * Guid key, an optional link to a Firmware, and a set of name/value DevicePartParameter rows.
 * Subclasses report their DevicePartType, and the KnownType attributes list them for
 * serialization. The indexer and DevicePartParameters both read the private parameter collection,
 * loading it from the database first when the entity has a key and the collection is not yet
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using System.Data.Objects.DataClasses;

using System.Linq;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
	[Serializable]
	[DataContract(IsReference = true)]
	[EdmEntityType(NamespaceName = "SupportedDevicesModel", Name = "DevicePart")]
	[KnownType(typeof(VdslPart))]
	[KnownType(typeof(WiFiPart))]
	[KnownType(typeof(HomePlugPart))]
	[KnownType(typeof(EthernetWanPart))]
	[KnownType(typeof(SipPart))]
	[KnownType(typeof(AdslPart))]
	[KnownType(typeof(BasePart))]
	public abstract class DevicePart : EntityObject, IDevicePart
	{
		private Guid _Id;

		public abstract DevicePartType DevicePartType
		{
			get;
		}

		public string this[string aParameterName]
		{
			get
			{
				// A keyed entity whose parameters have not been loaded fetches them once here; an
				// entity without a key only searches the parameters already in memory.
				if (base.EntityKey != null && !InternalDevicePartParameters.IsLoaded)
				{
					InternalDevicePartParameters.Load();
				}
				// The name must match exactly and is case-sensitive. If several parameters share a
				// name, only the first one found is used.
				DevicePartParameter devicePartParameter = InternalDevicePartParameters.Where((DevicePartParameter lParameter) => lParameter.Name == aParameterName).FirstOrDefault();
				// A missing parameter returns null, while a parameter whose value is null returns
				// an empty string. For example, a parameter "A" stored with Value null gives "",
				// and a name with no parameter gives null.
				return (devicePartParameter != null) ? (devicePartParameter.Value ?? string.Empty) : null;
			}
		}

		public IEnumerable<IDevicePartParameter> DevicePartParameters
		{
			get
			{
				// Enumeration is deferred, so the load happens when iteration begins.
				if (base.EntityKey != null)
				{
					if (!InternalDevicePartParameters.IsLoaded)
					{
						InternalDevicePartParameters.Load();
					}
					foreach (DevicePartParameter iDevicePartParameter in InternalDevicePartParameters)
					{
						yield return iDevicePartParameter;
					}
				}
				else
				{
					foreach (DevicePartParameter iDevicePartParameter in InternalDevicePartParameters)
					{
						yield return iDevicePartParameter;
					}
				}
			}
		}

		[EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
		[DataMember]
		public Guid Id
		{
			get
			{
				return _Id;
			}
			set
			{
				ReportPropertyChanging("Id");
				// The Changing and Changed calls around the write let change tracking record the
				// key.
				_Id = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Id");
			}
		}

		[EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_DevicePart_Firmware", "Firmware")]
		[DataMember]
		[SoapIgnore]
		[XmlIgnore]
		public Firmware Firmware
		{
			get
			{
				// Reads the related Firmware through FK_DevicePart_Firmware; the result is null
				// when no firmware is linked or the reference has not been loaded.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Firmware>("SupportedDevicesModel.FK_DevicePart_Firmware", "Firmware").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Firmware>("SupportedDevicesModel.FK_DevicePart_Firmware", "Firmware").Value = value;
			}
		}

		[DataMember]
		[Browsable(false)]
		public EntityReference<Firmware> FirmwareReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Firmware>("SupportedDevicesModel.FK_DevicePart_Firmware", "Firmware");
			}
			set
			{
				// A null value is ignored and the existing reference stays.
				if (value != null)
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Firmware>("SupportedDevicesModel.FK_DevicePart_Firmware", "Firmware", value);
				}
			}
		}

		/// <summary>
		/// Private, so callers reach the parameters only through the read-only indexer and
		/// DevicePartParameters.
		/// </summary>
		[EdmRelationshipNavigationProperty("SupportedDevicesModel", "FK_DevicePartParameter_DevicePart", "DevicePartParameter")]
		[SoapIgnore]
		[DataMember]
		[XmlIgnore]
		private EntityCollection<DevicePartParameter> InternalDevicePartParameters
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DevicePartParameter>("SupportedDevicesModel.FK_DevicePartParameter_DevicePart", "DevicePartParameter");
			}
			set
			{
				if (value != null)
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DevicePartParameter>("SupportedDevicesModel.FK_DevicePartParameter_DevicePart", "DevicePartParameter", value);
				}
			}
		}

		protected DevicePart()
		{
		}
	}
}

/*
 * An abstract WAN-side configuration entity that extends Config with a connection-checking
 * address, a flag for a static WAN IP, and two child collections, DNS servers and static routes.
 * The Internal properties are the raw navigation collections for the FK_DnsServer_WanConfig and
 * FK_StaticRoute_WanConfig associations. DnsServers and StaticRoutes expose the same items through
 * their interfaces and load them from the database on first use. KnownType lists the four concrete
 * subclasses for serialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using System.Data.Objects.DataClasses;


namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{

	[Serializable]
	[KnownType(typeof(EthernetConfig))]
	[KnownType(typeof(VdslConfig))]
	[KnownType(typeof(AdslConfig))]
	[KnownType(typeof(WiFiConfig))]
	[DataContract(IsReference = true)]
	[EdmEntityType(NamespaceName = "ProvidersRepository", Name = "WanConfig")]
	public abstract class WanConfig : Config, IWanConfig, IConfig
	{
		private string _ConnectionCheckingAddress;

		private bool _IsWanIpStatic;

		[EdmScalarProperty]
		[DataMember]
		public string ConnectionCheckingAddress
		{
			get
			{
				return _ConnectionCheckingAddress;
			}
			set
			{
				ReportPropertyChanging("ConnectionCheckingAddress");
				// Nullable, so null clears the address without an error.
				_ConnectionCheckingAddress = StructuralObject.SetValidValue(value, true);
				ReportPropertyChanged("ConnectionCheckingAddress");
			}
		}

		[DataMember]
		[EdmScalarProperty(IsNullable = false)]
		public bool IsWanIpStatic
		{
			get
			{
				return _IsWanIpStatic;
			}
			set
			{
				ReportPropertyChanging("IsWanIpStatic");
				// The flag cannot be null; VdslConfig's factory sets it explicitly.
				_IsWanIpStatic = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("IsWanIpStatic");
			}
		}

		[DataMember]
		[EdmRelationshipNavigationProperty("ProvidersRepository", "FK_DnsServer_WanConfig", "DnsServer")]
		[XmlIgnore]
		[SoapIgnore]
		public EntityCollection<DnsServer> InternalDnsServers
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DnsServer>("ProvidersRepository.FK_DnsServer_WanConfig", "DnsServer");
			}
			set
			{
				// Null is ignored, so the existing collection stays attached.
				if (value != null)
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DnsServer>("ProvidersRepository.FK_DnsServer_WanConfig", "DnsServer", value);
				}
			}
		}

		[DataMember]
		[EdmRelationshipNavigationProperty("ProvidersRepository", "FK_StaticRoute_WanConfig", "StaticRoute")]
		[XmlIgnore]
		[SoapIgnore]
		public EntityCollection<StaticRoute> InternalStaticRoutes
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StaticRoute>("ProvidersRepository.FK_StaticRoute_WanConfig", "StaticRoute");
			}
			set
			{
				if (value != null)
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StaticRoute>("ProvidersRepository.FK_StaticRoute_WanConfig", "StaticRoute", value);
				}
			}
		}

		/// <summary>
		/// This is an iterator, so the load check runs when enumeration starts, not when the
		/// property is read.
		/// </summary>
		public IEnumerable<IStaticRoute> StaticRoutes
		{
			get
			{
				// Load is tried only when the entity has an EntityKey; a new entity without a key
				// yields just the routes added to the collection in memory.
				if (base.EntityKey != null)
				{
					if (!InternalStaticRoutes.IsLoaded)
					{
						InternalStaticRoutes.Load();
					}
					foreach (StaticRoute iStaticRoute in InternalStaticRoutes)
					{
						yield return iStaticRoute;
					}
				}
				else
				{
					foreach (StaticRoute iStaticRoute in InternalStaticRoutes)
					{
						yield return iStaticRoute;
					}
				}
			}
		}

		public IEnumerable<IDnsServer> DnsServers
		{
			get
			{
				// Follows the same rule as StaticRoutes: load once if the entity is keyed,
				// otherwise yield only the in-memory items.
				if (base.EntityKey != null)
				{
					if (!InternalDnsServers.IsLoaded)
					{
						InternalDnsServers.Load();
					}
					foreach (DnsServer iDnsServer in InternalDnsServers)
					{
						yield return iDnsServer;
					}
				}
				else
				{
					foreach (DnsServer iDnsServer in InternalDnsServers)
					{
						yield return iDnsServer;
					}
				}
			}
		}

		protected WanConfig()
		{
		}
	}
}

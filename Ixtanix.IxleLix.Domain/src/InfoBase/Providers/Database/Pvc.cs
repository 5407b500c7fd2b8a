/*
 * Maps a PVC row of the ProvidersRepository entity model onto an Entity Framework EntityObject and
 * exposes it through IPvc. Service type, routing mode, encapsulation type, multiplex type and NAT
 * mode are stored as private Int32 columns. Callers see them only as enum properties that cast to
 * and from those columns. ParentAdslConfig wraps the FK_Pvc_AdslConfig reference; when it is
 * cleared on a Pvc that has an EntityKey, it also deletes the Pvc through a ProvidersEntities
 * taken from the StructureMap container. MakeEditableCopy and ApplyChangesFromCopy move the scalar
 * and enum values out to a detached Pvc and back again.
 */
using System;
using System.ComponentModel;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Resources;
using StructureMap;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName = "ProvidersRepository", Name = "Pvc")]
    [Serializable()]
    public partial class Pvc : EntityObject, IPvc
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Pvc object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="serviceName">Initial value of the ServiceName property.</param>
        /// <param name="vpi">Initial value of the Vpi property.</param>
        /// <param name="vci">Initial value of the Vci property.</param>
        /// <param name="canUserOverrideVpiVci">Initial value of the CanUserOverrideVpiVci property.</param>
        /// <param name="doGetLanIPFromLocalDhcpServer">Initial value of the DoGetLanIPFromLocalDhcpServer property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Pvc CreatePvc(global::System.Guid id, global::System.String serviceName, global::System.Int32 vpi, global::System.Int32 vci, global::System.Boolean canUserOverrideVpiVci, global::System.Boolean doGetLanIPFromLocalDhcpServer, global::System.String name)
        {
            // Creates a detached Pvc through the property setters, so a null serviceName or name
            // throws ConstraintException. The five enum-backed Id columns stay at 0, and no
            // AdslConfig is linked until these are set afterwards.
            return new Pvc() { Id = id, ServiceName = serviceName, Vpi = vpi, Vci = vci, CanUserOverrideVpiVci = canUserOverrideVpiVci, DoGetLanIPFromLocalDhcpServer = doGetLanIPFromLocalDhcpServer, Name = name };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // ReportPropertyChanging must run while the old value is still in the field, and
                // ReportPropertyChanged after the write, so the change tracker sees both. If
                // SetValidValue throws, the field is left unchanged. Every scalar setter in this
                // class keeps this order.
                OnIdChanging(value);
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
                OnIdChanged();
            }
        }
        private global::System.Guid _Id;
        partial void OnIdChanging(global::System.Guid value);
        partial void OnIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String ServiceName
        {
            get
            {
                return _ServiceName;
            }
            set
            {
                OnServiceNameChanging(value);
                ReportPropertyChanging("ServiceName");
                // Passing false makes SetValidValue throw ConstraintException on null. An empty
                // ServiceName is still accepted.
                _ServiceName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ServiceName");
                OnServiceNameChanged();
            }
        }
        private global::System.String _ServiceName;
        partial void OnServiceNameChanging(global::System.String value);
        partial void OnServiceNameChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        private global::System.Int32 ServiceTypeId
        {
            // Private storage for ServiceType. The model maps this Int32 column, but callers reach
            // it only through the ServiceType enum property below, which casts without any range
            // check.
            get
            {
                return _ServiceTypeId;
            }
            set
            {
                OnServiceTypeIdChanging(value);
                ReportPropertyChanging("ServiceTypeId");
                _ServiceTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ServiceTypeId");
                OnServiceTypeIdChanged();
            }
        }
        private global::System.Int32 _ServiceTypeId;
        partial void OnServiceTypeIdChanging(global::System.Int32 value);
        partial void OnServiceTypeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        private global::System.Int32 RoutingModeId
        {
            // Private storage for RoutingMode, reachable only through the RoutingMode enum
            // property.
            get
            {
                return _RoutingModeId;
            }
            set
            {
                OnRoutingModeIdChanging(value);
                ReportPropertyChanging("RoutingModeId");
                _RoutingModeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RoutingModeId");
                OnRoutingModeIdChanged();
            }
        }
        private global::System.Int32 _RoutingModeId;
        partial void OnRoutingModeIdChanging(global::System.Int32 value);
        partial void OnRoutingModeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        private global::System.Int32 EncapsulationTypeId
        {
            // Private storage for EncapsulationType, reachable only through the EncapsulationType
            // enum property.
            get
            {
                return _EncapsulationTypeId;
            }
            set
            {
                OnEncapsulationTypeIdChanging(value);
                ReportPropertyChanging("EncapsulationTypeId");
                _EncapsulationTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EncapsulationTypeId");
                OnEncapsulationTypeIdChanged();
            }
        }
        private global::System.Int32 _EncapsulationTypeId;
        partial void OnEncapsulationTypeIdChanging(global::System.Int32 value);
        partial void OnEncapsulationTypeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        private global::System.Int32 MultiplexTypeId
        {
            // Private storage for MultiplexType, reachable only through the MultiplexType enum
            // property.
            get
            {
                return _MultiplexTypeId;
            }
            set
            {
                OnMultiplexTypeIdChanging(value);
                ReportPropertyChanging("MultiplexTypeId");
                _MultiplexTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MultiplexTypeId");
                OnMultiplexTypeIdChanged();
            }
        }
        private global::System.Int32 _MultiplexTypeId;
        partial void OnMultiplexTypeIdChanging(global::System.Int32 value);
        partial void OnMultiplexTypeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 Vpi
        {
            get
            {
                return _Vpi;
            }
            set
            {
                OnVpiChanging(value);
                ReportPropertyChanging("Vpi");
                // Vpi and Vci accept any Int32, because SetValidValue does no range check on
                // integers. No limit on these values is enforced here.
                _Vpi = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Vpi");
                OnVpiChanged();
            }
        }
        private global::System.Int32 _Vpi;
        partial void OnVpiChanging(global::System.Int32 value);
        partial void OnVpiChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 Vci
        {
            get
            {
                return _Vci;
            }
            set
            {
                OnVciChanging(value);
                ReportPropertyChanging("Vci");
                _Vci = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Vci");
                OnVciChanged();
            }
        }
        private global::System.Int32 _Vci;
        partial void OnVciChanging(global::System.Int32 value);
        partial void OnVciChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean CanUserOverrideVpiVci
        {
            get
            {
                return _CanUserOverrideVpiVci;
            }
            set
            {
                OnCanUserOverrideVpiVciChanging(value);
                ReportPropertyChanging("CanUserOverrideVpiVci");
                // Only stored here; nothing in this class consults it when Vpi or Vci is set.
                _CanUserOverrideVpiVci = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CanUserOverrideVpiVci");
                OnCanUserOverrideVpiVciChanged();
            }
        }
        private global::System.Boolean _CanUserOverrideVpiVci;
        partial void OnCanUserOverrideVpiVciChanging(global::System.Boolean value);
        partial void OnCanUserOverrideVpiVciChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        private global::System.Int32 NatModeId
        {
            // Private storage for NatMode, reachable only through the NatMode enum property.
            get
            {
                return _NatModeId;
            }
            set
            {
                OnNatModeIdChanging(value);
                ReportPropertyChanging("NatModeId");
                _NatModeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NatModeId");
                OnNatModeIdChanged();
            }
        }
        private global::System.Int32 _NatModeId;
        partial void OnNatModeIdChanging(global::System.Int32 value);
        partial void OnNatModeIdChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean DoGetLanIPFromLocalDhcpServer
        {
            get
            {
                return _DoGetLanIPFromLocalDhcpServer;
            }
            set
            {
                OnDoGetLanIPFromLocalDhcpServerChanging(value);
                ReportPropertyChanging("DoGetLanIPFromLocalDhcpServer");
                _DoGetLanIPFromLocalDhcpServer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DoGetLanIPFromLocalDhcpServer");
                OnDoGetLanIPFromLocalDhcpServerChanged();
            }
        }
        private global::System.Boolean _DoGetLanIPFromLocalDhcpServer;
        partial void OnDoGetLanIPFromLocalDhcpServerChanging(global::System.Boolean value);
        partial void OnDoGetLanIPFromLocalDhcpServerChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Like ServiceName, Name is non-nullable: a null value throws ConstraintException
                // before _Name is assigned.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("ProvidersRepository", "FK_Pvc_AdslConfig", "AdslConfig")]
        public AdslConfig InternalAdslConfig
        {
            get
            {
                // Reads the AdslConfig end of FK_Pvc_AdslConfig. The relationship and role strings
                // must match the attribute and InternalAdslConfigReference. Value may be null when
                // no AdslConfig is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdslConfig>("ProvidersRepository.FK_Pvc_AdslConfig", "AdslConfig").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdslConfig>("ProvidersRepository.FK_Pvc_AdslConfig", "AdslConfig").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [Browsable(false)]
        public EntityReference<AdslConfig> InternalAdslConfigReference
        {
            get
            {
                // Exposes the EntityReference so callers can load or inspect the AdslConfig end
                // without reading Value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<AdslConfig>("ProvidersRepository.FK_Pvc_AdslConfig", "AdslConfig");
            }
            set
            {
                // Null is ignored, so assigning null leaves the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<AdslConfig>("ProvidersRepository.FK_Pvc_AdslConfig", "AdslConfig", value);
                }
            }
        }

        #endregion

        #region IPvc Members

        public EncapsulationType EncapsulationType
        {
            get
            {
                // Unchecked cast: any stored integer becomes an EncapsulationType, even one with
                // no named member. A column that was never set yields the enum value for 0.
                return (EncapsulationType)EncapsulationTypeId;
            }
            set
            {
                // Goes through the private EncapsulationTypeId setter, so the change tracker
                // records the new column value.
                EncapsulationTypeId = (int)value;
            }
        }

        public NatMode NatMode
        {
            get
            {
                return (NatMode)NatModeId;
            }
            set
            {
                NatModeId = (int)value;
            }
        }

        /// <summary>
        /// Interface view of the AdslConfig link. Clearing it on an attached Pvc also schedules
        /// that Pvc for deletion.
        /// </summary>
        public IAdslConfig ParentAdslConfig
        {
            get
            {
                return InternalAdslConfig;
            }
            set
            {
                // The as-cast gives null both for a null value and for an IAdslConfig that is not
                // an AdslConfig; only the second case throws ArgumentException.
                AdslConfig entity = value as AdslConfig;
                if (null != value
                    && null == entity)
                {
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }

                // The link is changed first, so the Pvc is already separated from its AdslConfig
                // when DeleteObject runs below.
                InternalAdslConfig = entity;

                // Only clearing the link leads to deletion; assigning a different AdslConfig just
                // moves the Pvc.
                if (null == entity)
                {
                    // EntityKey is null for a Pvc that was never attached to a context, such as
                    // one from CreatePvc or MakeEditableCopy. Clearing the parent of such an
                    // object only unlinks it and deletes nothing.
                    if (this.EntityKey != null)
                    {
                        /* данный ServicePvc был удален из AdslConfig (вероятно, из-за type discrimination),
                         * поэтому надо соответственно удалить его и из базы (иначе он остануться из-за действия ON DELETE cascade) */
                        ProvidersEntities repo = ObjectFactory.GetInstance<ProvidersEntities>();
                        // DeleteObject marks the Pvc as deleted in the resolved context, and the
                        // row is removed only on that context's SaveChanges. It works only when
                        // the context from the container is the one tracking this Pvc; otherwise
                        // DeleteObject throws InvalidOperationException.
                        repo.DeleteObject(this);
                    }
                }

            }
        }

        public ServiceType ServiceType
        {
            get
            {
                // Unchecked cast from the stored Int32, as for EncapsulationType.
                return (ServiceType)ServiceTypeId;
            }
            set
            {
                ServiceTypeId = (int)value;
            }
        }

        /// <summary>
        /// Routing mode is kept in RoutingModeId and cast in both directions, without validation.
        /// </summary>
        public RoutingMode RoutingMode
        {
            get
            {
                return (RoutingMode)RoutingModeId;
            }
            set
            {
                RoutingModeId = (int)value;
            }
        }

        /// <summary>
        /// Multiplex type is kept in MultiplexTypeId and cast in both directions, without
        /// validation.
        /// </summary>
        public MultiplexType MultiplexType
        {
            get
            {
                return (MultiplexType)MultiplexTypeId;
            }
            set
            {
                MultiplexTypeId = (int)value;
            }
        }

        #endregion


        #region IPvc Members


        /// <summary>
        /// Builds a detached Pvc with the same Id and the same scalar and enum values, so it can be
        /// edited without touching the tracked entity. The AdslConfig link is not copied. Because
        /// the copy has no EntityKey, setting its ParentAdslConfig to null deletes nothing.
        /// </summary>
        public IPvc MakeEditableCopy()
        {
            // CreatePvc takes only the scalar values, so the five enum settings are copied
            // separately below. A null ServiceName or Name on this Pvc would make CreatePvc throw
            // ConstraintException.
            IPvc editableCopy = CreatePvc
                (
                    id: this.Id,
                    serviceName: this.ServiceName,
                    vpi: this.Vpi,
                    vci: this.Vci,
                    canUserOverrideVpiVci: this.CanUserOverrideVpiVci,
                    doGetLanIPFromLocalDhcpServer: this.DoGetLanIPFromLocalDhcpServer,
                    name: this.Name
                );

            // Each enum value round-trips through an int-to-enum and enum-to-int cast, so the
            // copy's private Int32 columns end up equal to this Pvc's, including values with no
            // named enum member.
            editableCopy.EncapsulationType = this.EncapsulationType;
            editableCopy.MultiplexType = this.MultiplexType;
            editableCopy.NatMode = this.NatMode;
            editableCopy.RoutingMode = this.RoutingMode;
            editableCopy.ServiceType = this.ServiceType;

            return editableCopy;
        }

        /// <summary>
        /// Writes the editable values of aEditableCopy back onto this Pvc through its setters, so
        /// each change reaches the change tracker. Id and the AdslConfig link stay as they are, and
        /// the copy's Id is never compared.
        /// </summary>
        public void ApplyChangesFromCopy(IPvc aEditableCopy)
        {
            // A null copy is rejected before any property changes.
            if (aEditableCopy == null)
            {
                throw new ArgumentNullException("aEditableCopy");
            }

            // Assignments run in this order and are not undone on failure. If aEditableCopy.Name
            // is null, the Name setter throws ConstraintException after ServiceName, Vpi, Vci and
            // both flags have already been overwritten, and the enum values are never applied.
            this.ServiceName = aEditableCopy.ServiceName;
            this.Vpi = aEditableCopy.Vpi;
            this.Vci = aEditableCopy.Vci;
            this.CanUserOverrideVpiVci = aEditableCopy.CanUserOverrideVpiVci;
            this.DoGetLanIPFromLocalDhcpServer = aEditableCopy.DoGetLanIPFromLocalDhcpServer;
            this.Name = aEditableCopy.Name;

            // Enum values are applied last and pass through the casts into the private Id columns,
            // so any Int32 value held by the copy is accepted.
            this.EncapsulationType = aEditableCopy.EncapsulationType;
            this.MultiplexType = aEditableCopy.MultiplexType;
            this.NatMode = aEditableCopy.NatMode;
            this.RoutingMode = aEditableCopy.RoutingMode;
            this.ServiceType = aEditableCopy.ServiceType;
        }

        #endregion
    }
}

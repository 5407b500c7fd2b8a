using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "ProvidersRepository", Name = "DnsServer")]
    public partial class DnsServer : EntityObject, IDnsServer
    {
        /// <summary>
        /// DnsServer belongs to one WAN configuration through FK_DnsServer_WanConfig. Detaching a
        /// saved server from its configuration deletes it.
        /// </summary>
        private Guid _Id;

        /// <summary>
        /// Ссылка на конфигурацию, в которой используется данный DNS-сервер.
        /// </summary>
        public IWanConfig ParentWanConfig
        {
            get
            {
                return InternalWanConfig;
            }
            set
            {
                // Only a WanConfig entity, or null, can be assigned. Any other IWanConfig is
                // rejected because the relationship holds only WanConfig entities.
                WanConfig aEntity = value as WanConfig;
                if (value != null && aEntity == null)
                {
                    throw new ArgumentException("Добавляемый объект должен быть создан методом Create данного класса.", "value");
                }

                InternalWanConfig = aEntity;
                // Setting the configuration to null on a saved server also marks the server for
                // deletion. A new server with no EntityKey is only unlinked. Reassigning to
                // another configuration never deletes.
                if (aEntity == null && EntityKey != null)
                {
                    // Т.е. данный DNS-сервер - это не новый DNS-сервер, созданный методом Create(), а уже сохраненный, который 
                    // оторван от конфигурации в данном методе. Для того чтобы оторванный от конфигурации DNS-сервер исчез "насовсем",
                    // нужно вызвать метод DeleteObject.
                    ProvidersEntities aContext = StructureMap.ObjectFactory.GetInstance<ProvidersEntities>();
                    // This entity must be attached to the ProvidersEntities instance that
                    // StructureMap returns, or DeleteObject fails.
                    aContext.DeleteObject(this);
                }
            }
        }

        /// <summary>
        /// Создает клон редактируемого экземпляра данного объекта.
        /// </summary>
        /// <returns></returns>
        public IDnsServer MakeEditableCopy()
        {
            // The copy keeps the same Id but is a separate, unattached object with no WanConfig
            // link. Only IpAddress is copied, so only IpAddress can be edited and applied back.
            IDnsServer aEditableCopy = DnsServer.CreateDnsServer(
                this.Id, this.IpAddress);

            return aEditableCopy;
        }

        /// <summary>
        /// Применяет изменения к объекту согласно внесенным в создавалемую копию объекта изменениям.
        /// </summary>
        /// <param name="aEditableCopy"></param>
        public void ApplyChangesFromCopy(IDnsServer aEditableCopy)
        {
            if (aEditableCopy == null)
            {
                throw new ArgumentNullException("aEditableCopy");
            }

            // Only IpAddress is applied back from the copy. Changes to any other field of the copy
            // are dropped.
            this.IpAddress = aEditableCopy.IpAddress;
        }

        /// <summary>
        /// Create a new DnsServer object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="ipAddress">Initial value of the IpAddress property.</param>
        public static DnsServer CreateDnsServer(global::System.Guid id, global::System.String ipAddress)
        {
            DnsServer dnsServer = new DnsServer();
            dnsServer.Id = id;
            dnsServer.IpAddress = ipAddress;
            return dnsServer;
        }

        /// <summary>
        /// Первичный ключ.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                this._Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        private string _IpAddress;

        /// <summary>
        /// IP-адрес DNS-сервера.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember]
        public global::System.String IpAddress
        {
            get
            {
                return this._IpAddress;
            }
            set
            {
                this.ReportPropertyChanging("IpAddress");
                // Passing false makes a null address throw, matching the non-nullable column. An
                // empty string is not checked here.
                this._IpAddress = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("IpAddress");
            }
        }

        /// <summary>
        /// Создает новый объект DnsServer.
        /// </summary>
        public DnsServer()
        {
        }

        #region Navigation Properties
    
        /// <summary>
        /// Ссылка на конфигурацию, в которой используется данный DNS-сервер.
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationProperty("ProvidersRepository", "FK_DnsServer_WanConfig", "WanConfig")]
        public WanConfig InternalWanConfig
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WanConfig>("ProvidersRepository.FK_DnsServer_WanConfig", "WanConfig").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WanConfig>("ProvidersRepository.FK_DnsServer_WanConfig", "WanConfig").Value = value;
            }
        }
        
        /// <summary>
        /// Ссылка на конфигурацию, в которой используется данный DNS-сервер.
        /// </summary>
        [DataMember]
        [Browsable(false)]
        public EntityReference<WanConfig> InternalWanConfigReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WanConfig>("ProvidersRepository.FK_DnsServer_WanConfig", "WanConfig");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WanConfig>("ProvidersRepository.FK_DnsServer_WanConfig", "WanConfig", value);
                }
            }
        }

        #endregion

    }
}

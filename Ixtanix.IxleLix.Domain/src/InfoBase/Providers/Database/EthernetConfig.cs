/*
 * Holds the Ethernet WAN variant of a provider configuration as an Entity Framework entity derived
 * from WanConfig. Access type, authentication protocol and encryption protocol are stored in
 * private integer columns and exposed as enums by plain casts in both directions. The other
 * settings are scalar columns whose setters report every change to the change tracker, and
 * ConfigType is fixed at EthernetWan so code holding a WanConfig can tell this subtype apart.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName="ProvidersRepository", Name="EthernetConfig")]
    public partial class EthernetConfig : WanConfig, IEthernetConfig
    {
        /// <summary>
        /// Integer backing values for the three enum properties; on a new object they stay 0, so
        /// the enums read as the value 0 until set.
        /// </summary>
        private Int32 _AuthenticationProtocolId;
        private Int32 _EncryptionProtocolId;
        private string _AuthenticationServer;
        private Int32 _AccessTypeId;
        private Boolean _DoFilterMac;
        private Boolean _IsPhysicalWanDhcpPresent;

        /// <summary>
        /// Тип доступа.
        /// </summary>
        public AccessType AccessType
        {
            get
            {
                // The cast does no range check: a stored number with no matching AccessType member
                // comes back as an undefined enum value, not an error.
                return (AccessType)AccessTypeId;
            }
            set
            {
                // Writing through AccessTypeId rather than the field lets the tracker see the
                // change, so it is saved.
                AccessTypeId = (Int32)value;
            }
        }

        /// <summary>
        /// Протокол аутентификации.
        /// </summary>
        public AuthenticationProtocol AuthenticationProtocol
        {
            get
            {
                // Same unchecked cast as AccessType; the setter below goes through the tracked
                // AuthenticationProtocolId.
                return (AuthenticationProtocol)AuthenticationProtocolId;
            }
            set
            {
                AuthenticationProtocolId = (Int32)value;
            }
        }

        /// <summary>
        /// Протокол шифрования при криптографии Ipsec.
        /// </summary>
        public EncryptionProtocol EncryptionProtocol
        {
            get
            {
                // Same unchecked cast; the setter stores the enum's integer value in the tracked
                // EncryptionProtocolId.
                return (EncryptionProtocol)EncryptionProtocolId;
            }
            set
            {
                EncryptionProtocolId = (Int32)value;
            }
        }

        /// <summary>
        /// Тип конфигурации провайдера.
        /// </summary>
        public override ConfigType ConfigType
        {
            // Constant discriminator: every EthernetConfig reports EthernetWan whatever its stored
            // values are.
            get { return ConfigType.EthernetWan; }
        }

        /// <summary>
        /// Создает новый объект EthernetConfig
        /// </summary>
        /// <param name="id">Первичный ключ.</param>
        /// <param name="isWanIpStatic">Свойство Используется статический IP-адрес WAN-порта.</param>
        /// <param name="doFilterMac">Свойство Выполняется фильтрация MAC-адресов.</param>
        /// <param name="isPhysicalWanDhcpPresent">Свойство Встроенный DHCP вроде есть. Опасное свойство, т.к. при его изменении и
        /// записи в БД, обязательно через 6 секунд будет происходить DHCP перезапрос. Не забывать! :)</param>
        public static EthernetConfig CreateEthernetConfig(global::System.Guid id, global::System.Boolean isWanIpStatic, global::System.Boolean doFilterMac, global::System.Boolean isPhysicalWanDhcpPresent)
        {
            // Sets the key and the three flags passed in, with IsWanIpStatic inherited from
            // WanConfig; the enum ids stay 0 and AuthenticationServer stays null until set
            // separately.
            EthernetConfig ethernetConfig = new EthernetConfig();
            ethernetConfig.Id = id;
            ethernetConfig.IsWanIpStatic = isWanIpStatic;
            ethernetConfig.DoFilterMac = doFilterMac;
            ethernetConfig.IsPhysicalWanDhcpPresent = isPhysicalWanDhcpPresent;
            return ethernetConfig;
        }

        /// <summary>
        /// Первичный ключ на ProtocolAccess.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        private Int32 AuthenticationProtocolId
        {
            // Private so callers use the enum property, but still mapped and marked DataMember, so
            // it is stored and serialized as a plain integer.
            get
            {
                return _AuthenticationProtocolId;
            }
            set
            {
                // Changing comes before the write so the tracker can keep the old value; Changed
                // afterwards marks the column modified.
                this.ReportPropertyChanging("AuthenticationProtocolId");
                this._AuthenticationProtocolId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AuthenticationProtocolId");
            }
        }
    
        /// <summary>
        /// Первичный ключ на BaseCryptomap.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        private Int32 EncryptionProtocolId
        {
            get
            {
                return _EncryptionProtocolId;
            }
            set
            {
                this.ReportPropertyChanging("EncryptionProtocolId");
                this._EncryptionProtocolId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EncryptionProtocolId");
            }
        }
    
        /// <summary>
        /// Сервер аутентификации.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string AuthenticationServer
        {
            get
            {
                return _AuthenticationServer;
            }
            set
            {
                this.ReportPropertyChanging("AuthenticationServer");
                // The true argument allows null, so clearing the authentication server is
                // accepted.
                this._AuthenticationServer = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AuthenticationServer");
            }
        }
    
        /// <summary>
        /// Первичный ключ на AccessType.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        private Int32 AccessTypeId
        {
            get
            {
                return _AccessTypeId;
            }
            set
            {
                // Every enum assignment to AccessType ends up here, so it is the single point
                // where the access type change is tracked.
                this.ReportPropertyChanging("AccessTypeId");
                this._AccessTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AccessTypeId");
            }
        }
    
        /// <summary>
        /// Выполняется фильтрация MAC-адресов.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public Boolean DoFilterMac
        {
            get
            {
                return _DoFilterMac;
            }
            set
            {
                // The setter does not compare old and new values, so assigning the same value
                // still raises both notifications.
                this.ReportPropertyChanging("DoFilterMac");
                this._DoFilterMac = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DoFilterMac");
            }
        }
    
        /// <summary>
        /// Встроенный DHCP вроде есть. Опасное свойство, т.к. при его изменении и записи в БД, обязательно через 6 секунд будет происходить DHCP перезапрос. Не забывать! :)
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public Boolean IsPhysicalWanDhcpPresent
        {
            get
            {
                return _IsPhysicalWanDhcpPresent;
            }
            set
            {
                // Like every setter here, this reports a change even when the value is the same as
                // before.
                this.ReportPropertyChanging("IsPhysicalWanDhcpPresent");
                this._IsPhysicalWanDhcpPresent = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsPhysicalWanDhcpPresent");
            }
        }

        /// <summary>
        /// Создает новый объект EthernetConfig.
        /// </summary>
        public EthernetConfig()
        {
        }

    }
}

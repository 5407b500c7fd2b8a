/*
 * Holds the SIP connection settings of a provider configuration as an Entity Framework entity:
 * addresses and ports for the SIP, STUN, registration and proxy servers, plus a default domain. It
 * derives from Config, which supplies Id, and reports itself as the Sip kind through ConfigType.
 * Every setter follows the same three steps: it announces the change, stores the value through
 * StructuralObject.SetValidValue, then announces completion, so the object context sees both the
 * old and the new value. All nine settings may be null, so a fresh instance from the factory
 * carries only its Id.
 */
namespace Ixtanix.IxleLix.Domain.InfoBase.Providers.Database
{
	using System;
	using System.Data.Objects;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using Ixtanix.IxleLix.Domain.InfoBase.Providers;

	/// <summary>
	/// No Metadata Documentation available.
	/// </summary>
	[Serializable()]
	[DataContract(IsReference = true)]
	[EdmEntityTypeAttribute(NamespaceName="ProvidersRepository", Name="SipConfig")]
	public class SipConfig : Config , ISipConfig
	{
        /// <summary>
        /// These backing fields are written in this class only through the property setters, so
        /// every change here passes through change notification.
        /// </summary>
        private string _SipServerAddress;
        /// <summary>
        /// Ports are Nullable&lt;int&gt;, so an unset port reads back as null rather than 0; no
        /// range check is applied anywhere in this class.
        /// </summary>
        private Nullable<int> _SipServerPort;
        private string _StunServerAddress;
        private Nullable<int> _StunServerPort;
        private string _RegServerAddress;
        private Nullable<int> _RegServerPort;
        private string _ProxyServerAddress;
        private Nullable<int> _ProxyServerPort;
        private string _DefaultDomain;
	
		#region Factory Method
	
		/// <summary>
		/// Create a new SipConfig object.
		/// </summary>
		public static SipConfig CreateSipConfig(global::System.Guid id)
		{
			// Only Id is set, through its property setter via the object initializer; every SIP
			// setting stays null until it is assigned.
			return new SipConfig
			{
				Id = id
			};
		}

        #endregion
        #region Скалярные свойства

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string SipServerAddress
        {
            get
            {
                return this._SipServerAddress;
            }
            set
            {
                // ReportPropertyChanging comes before the assignment so the state manager can
                // capture the original value, and ReportPropertyChanged comes after so the
                // property is then marked modified; reordering these steps breaks that tracking.
                this.ReportPropertyChanging("SipServerAddress");
                // The true argument allows null, so clearing an address stores null instead of
                // throwing; no format check is made on the text.
                this._SipServerAddress = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("SipServerAddress");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> SipServerPort
        {
            get
            {
                return this._SipServerPort;
            }
            set
            {
                this.ReportPropertyChanging("SipServerPort");
                // For a nullable int, SetValidValue returns the value unchanged, so null and any
                // integer, negative ones included, are accepted.
                this._SipServerPort = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SipServerPort");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string StunServerAddress
        {
            get
            {
                return this._StunServerAddress;
            }
            set
            {
                this.ReportPropertyChanging("StunServerAddress");
                this._StunServerAddress = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StunServerAddress");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> StunServerPort
        {
            get
            {
                return this._StunServerPort;
            }
            set
            {
                this.ReportPropertyChanging("StunServerPort");
                this._StunServerPort = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StunServerPort");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string RegServerAddress
        {
            get
            {
                return this._RegServerAddress;
            }
            set
            {
                this.ReportPropertyChanging("RegServerAddress");
                // The name passed to ReportPropertyChanging and ReportPropertyChanged must match
                // the mapped property name exactly, or the context cannot find the member being
                // changed.
                this._RegServerAddress = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("RegServerAddress");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> RegServerPort
        {
            get
            {
                return this._RegServerPort;
            }
            set
            {
                this.ReportPropertyChanging("RegServerPort");
                this._RegServerPort = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RegServerPort");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string ProxyServerAddress
        {
            get
            {
                return this._ProxyServerAddress;
            }
            set
            {
                this.ReportPropertyChanging("ProxyServerAddress");
                this._ProxyServerAddress = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ProxyServerAddress");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public Nullable<int> ProxyServerPort
        {
            get
            {
                return this._ProxyServerPort;
            }
            set
            {
                this.ReportPropertyChanging("ProxyServerPort");
                // Same pattern as the other ports: null clears the proxy port and any integer is
                // stored as given.
                this._ProxyServerPort = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ProxyServerPort");
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty()]
        [DataMember()]
        public string DefaultDomain
        {
            get
            {
                return this._DefaultDomain;
            }
            set
            {
                this.ReportPropertyChanging("DefaultDomain");
                // The default domain follows the address rule: null is allowed, and the text is
                // stored without trimming or validation.
                this._DefaultDomain = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DefaultDomain");
            }
        }
        #endregion

        #region ISipConfig

        /// <summary>
        /// Returns the constant ConfigType.Sip whatever data is stored; it carries no
        /// EdmScalarProperty attribute, so it is computed rather than read from a column.
        /// </summary>
        public override ConfigType ConfigType
        {
            get { return Ixtanix.IxleLix.Domain.InfoBase.Providers.ConfigType.Sip; }
        }

        #endregion
    }
}

#region Using Directives

using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

#endregion

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.EthernetWan
{
    /// <summary>
    /// Configuration data provided to <see cref="EthernetWanScenarioModel" />
    /// </summary>
    public class EthernetWanConfiguration : Wan.WanConfiguration
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="EthernetWanConfiguration"/> class.
        /// </summary>
        /// <param name="aDevicePart">The device part.</param>
        public EthernetWanConfiguration(IDevicePart aDevicePart)
            : this(aDevicePart, null) {}

        /// <summary>
        /// This defaults to true and stays true when no IEthernetConfig is given, because
        /// GetConfigurationParameters is then skipped.
        /// </summary>
        private bool mIsPhysicalWanDhcpPresent = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="EthernetWanConfiguration"/> class.
        /// </summary>
        /// <param name="aDevicePart">The device part.</param>
        /// <param name="aEthernetConfig">The ethernet config.</param>
        public EthernetWanConfiguration(IDevicePart aDevicePart, IEthernetConfig aEthernetConfig)
            : base(aDevicePart, aEthernetConfig)
        {
            // A null config is allowed, and the one-argument constructor passes it. The base
            // constructor receives it as well, and every property declared here keeps its default.
            if (aEthernetConfig == null)
            {
                return;
            }
            GetConfigurationParameters(aEthernetConfig);
        }

        #endregion

        #region EnetEncap and PppoE

        /// <summary>
        /// Gets or sets the type of the access.
        /// </summary>
        /// <value>The type of the access.</value>
        public AccessType AccessType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the authentication protocol.
        /// </summary>
        /// <value>The authentication protocol.</value>
        public AuthenticationProtocol AuthenticationProtocol
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the encryption protocol.
        /// </summary>
        /// <value>The encryption protocol.</value>
        public EncryptionProtocol EncryptionProtocol
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the authentication server.
        /// </summary>
        /// <value>The authentication server.</value>
        public string AuthenticationServer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [do filter mac].
        /// </summary>
        /// <value><c>true</c> if [do filter mac]; otherwise, <c>false</c>.</value>
        public bool DoFilterMac
        {
            get;
            set;
        }

        #endregion

        #region PPtp, L2TP

        /// <summary>
        /// Gets or sets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        public string UserName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the password.
        /// </summary>
        /// <value>The password.</value>
        public string Password
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the wan ip.
        /// </summary>
        /// <value>The wan ip.</value>
        public string WanIp
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the wan ip mask.
        /// </summary>
        /// <value>The wan ip mask.</value>
        public string WanIpMask
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the gateway ip.
        /// </summary>
        /// <value>The gateway ip.</value>
        public string GatewayIp
        {
            get;
            set;
        }

        #endregion

        #region Flags

        /// <summary>
        /// Gets or sets a value indicating whether this instance is manual configuration.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is manual configuration; otherwise, <c>false</c>.
        /// </value>
        public bool IsManualConfiguration
        {
            // This is never read from IEthernetConfig and stays false unless a caller assigns it.
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether the <see cref="AccessType"/> is of 
        /// one of the VPN types.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [is VPN access type]; otherwise, <c>false</c>.
        /// </value>
        public bool IsVpnAccessType
        {
            get
            {
                // Pppoe counts as a VPN type here alongside L2tp and Pptp, and every other
                // AccessType gives false. The value is recomputed on each read, so it follows
                // changes to AccessType.
                var yReturn = AccessType == AccessType.L2tp ||
                              AccessType == AccessType.Pppoe ||
                              AccessType == AccessType.Pptp;
                return yReturn;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is physical wan DHCP present].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is physical wan DHCP present]; otherwise, <c>false</c>.
        /// </value>
        public bool IsPhysicalWanDhcpPresent
        {
            get
            {
                return mIsPhysicalWanDhcpPresent;
            }
            set
            {
                mIsPhysicalWanDhcpPresent = value;
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// This reads only the access, authentication, encryption and MAC-filter settings plus the
        /// DHCP flag. UserName, Password, WanIp, WanIpMask, GatewayIp and IsManualConfiguration are
        /// not taken from the config and stay null or false.
        /// </summary>
        private void GetConfigurationParameters(IEthernetConfig aEthernetConfig)
        {
            AccessType = aEthernetConfig.AccessType;
            AuthenticationProtocol = aEthernetConfig.AuthenticationProtocol;
            EncryptionProtocol = aEthernetConfig.EncryptionProtocol;
            AuthenticationServer = aEthernetConfig.AuthenticationServer;
            DoFilterMac = aEthernetConfig.DoFilterMac;
            // This replaces the backing field's true default with the config's value.
            IsPhysicalWanDhcpPresent = aEthernetConfig.IsPhysicalWanDhcpPresent;
        }

        #endregion

    }
}

#region Using Directives

using System;

using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Services;

#endregion

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl
{
    /// <summary>
    /// Data for a PVC.
    /// </summary>
    /// <remarks>
    /// <para>This can be called a bit bizarre. The Vpi and Vci are identification of the<see cref="IPvc"/> that this
    /// object refers to. The UI would then be showing the other settings of an <see cref="IPvc"/> (as its chosen).</para>
    /// <para><see cref="Configuration"/> Is the data that is used (over and over again by all Adsl Scenarios). This 
    /// class is also use for each <see cref="IPvc"/> delivered by <see cref="IInfoBaseAdslProvider"/>.</para>
    /// </remarks>
    public class PvcConfiguration : IEditableObject<PvcConfiguration>
    {
        /// <summary>
        /// Backing field for ServiceType. It holds the enum's zero value until a constructor or
        /// initializer assigns it.
        /// </summary>
        private ServiceType mServiceType;

        #region Constructor

        /// <summary>
        /// Only CreateDefault and MakeEditableCopy use this, and they set ParentAdslConfiguration
        /// through the private setter themselves.
        /// </summary>
        private PvcConfiguration()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PvcConfiguration"/> class.
        /// </summary>
        /// <param name="aPvc">A pvc.</param>
        /// <param name="aParentAdslConfiguration">The parent adsl configuration.</param>
        public PvcConfiguration(IPvc aPvc, AdslConfiguration aParentAdslConfiguration)
        {
            // Both arguments are dereferenced below, so they are rejected here with the parameter
            // name rather than failing partway through the copying.
            if (aPvc == null)
            {
                throw new ArgumentNullException("aPvc");
            }
            if (aParentAdslConfiguration == null)
            {
                throw new ArgumentNullException("aParentAdslConfiguration");
            }
            // UserName, Password, WanIp, WanIpMask and EnetEncapGateIp are not taken from the pvc
            // and stay null. CreateDefault instead sets UserName and Password to empty strings.
            ParentAdslConfiguration = aParentAdslConfiguration;
            CanUserOverrideUserVpiVci = aPvc.CanUserOverrideVpiVci;
            DoGetLanIPFromLocalDhcpServer = aPvc.DoGetLanIPFromLocalDhcpServer;
            EncapsulationType = aPvc.EncapsulationType;
            MultiplexType = aPvc.MultiplexType;
            NatMode = aPvc.NatMode;
            RoutingMode = aPvc.RoutingMode;
            ServiceName = aPvc.ServiceName;
            ServiceType = aPvc.ServiceType;
            Vci = aPvc.Vci;
            Vpi = aPvc.Vpi;
            // This comes from the parent, not from the pvc, and is the inverse of its flag. A
            // parent with IsWanIpStatic true gives false here. Later changes to the parent are not
            // reflected.
            IsWanIpDynamic = !aParentAdslConfiguration.IsWanIpStatic;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Gets or sets a value indicating whether we do GetLanIP from local dhcp server.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if we do GetLanIP from local dhcp server; otherwise, <c>false</c>.
        /// </value>
        public bool DoGetLanIPFromLocalDhcpServer
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the service.
        /// </summary>
        /// <value>The type of the service.</value>
        public ServiceType ServiceType
        {
            get
            {
                return mServiceType;
            }
            set
            {
                // Assigning the same value returns early. Nothing else happens on a change either,
                // so the result is the same as a plain auto-property.
                if (mServiceType == value)
                {
                    return;
                }
                mServiceType = value;
            }
        }

        /// <summary>
        /// Gets or sets the type of the encapsulation.
        /// </summary>
        /// <value>The type of the encapsulation.</value>
        public EncapsulationType EncapsulationType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the routing mode.
        /// </summary>
        /// <value>The routing mode.</value>
        public RoutingMode RoutingMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the multiplex.
        /// </summary>
        /// <value>The type of the multiplex.</value>
        public MultiplexType MultiplexType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the VPI.
        /// </summary>
        /// <value>The VPI.</value>
        public int Vpi
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the VCI.
        /// </summary>
        /// <value>The VCI.</value>
        public int Vci
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is wan ip dynamic.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is wan ip dynamic; otherwise, <c>false</c>.
        /// </value>
        public bool IsWanIpDynamic
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to can user override user VPI/VCI.
        /// </summary>
        /// <value>
        /// <c>true</c> if can user override user VPI/VCI; otherwise, <c>false</c>.
        /// </value>
        public bool CanUserOverrideUserVpiVci
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the service.
        /// </summary>
        /// <value>The name of the service.</value>
        public string ServiceName
        {
            get;
            set;
        }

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
        /// Gets or sets the NAT mode.
        /// </summary>
        /// <value>The NAT mode.</value>
        public NatMode NatMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the enet encap gate ip.
        /// </summary>
        /// <value>The enet encap gate ip.</value>
        public string EnetEncapGateIp
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the parent adsl configuration.
        /// </summary>
        /// <value>The parent adsl configuration.</value>
        public AdslConfiguration ParentAdslConfiguration
        {
            get;
            private set;
        }

        #endregion

        #region Implementation of Object Lifetime

        /// <summary>
        /// Creates the default.
        /// </summary>
        /// <param name="aParentAdslConfiguration">The parent adsl configuration.</param>
        /// <returns>A defaulted value, optionally using aAdslConfiguration as a default input.</returns>
        public static PvcConfiguration CreateDefault(AdslConfiguration aParentAdslConfiguration)
        {
            // The parent is required here as in the public constructor, because it is stored and
            // later carried over by MakeEditableCopy.
            if (aParentAdslConfiguration == null)
            {
                throw new ArgumentNullException("aParentAdslConfiguration");
            }

            // Vpi and Vci stay 0, EncapsulationType stays at its enum's zero value and
            // DoGetLanIPFromLocalDhcpServer stays false. IsWanIpDynamic is always true here,
            // whatever the parent's IsWanIpStatic says, unlike the public constructor.
            PvcConfiguration yReturn = new PvcConfiguration
                                           {
                                               ParentAdslConfiguration = aParentAdslConfiguration,
                                               ServiceName = "Any",
                                               RoutingMode = RoutingMode.Route,
                                               IsWanIpDynamic = true,
                                               CanUserOverrideUserVpiVci = true,
                                               UserName = string.Empty,
                                               Password = string.Empty,
                                               ServiceType = ServiceType.Internet,
                                               NatMode = NatMode.SuaOnly,
                                               MultiplexType = MultiplexType.Llc,
                                               WanIp = null,
                                               WanIpMask = null,
                                               EnetEncapGateIp = null
                                           };
            return yReturn;
        }

        #endregion

        #region Implementation of IEditableObject<PvcConfiguration>

        /// <summary>
        /// Edits the object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public PvcConfiguration MakeEditableCopy()
        {
            // This is a shallow copy, so the copy shares the same ParentAdslConfiguration
            // instance. Every property must appear both here and in ApplyChangesFromCopy, or edits
            // to it are never shown or are lost.
            PvcConfiguration yReturn = new PvcConfiguration
                                           {
                                               ServiceType = ServiceType,
                                               EncapsulationType = EncapsulationType,
                                               MultiplexType = MultiplexType,
                                               Vpi = Vpi,
                                               Vci = Vci,
                                               ServiceName = ServiceName,
                                               UserName = UserName,
                                               Password = Password,
                                               IsWanIpDynamic = IsWanIpDynamic,
                                               CanUserOverrideUserVpiVci = CanUserOverrideUserVpiVci,
                                               DoGetLanIPFromLocalDhcpServer = DoGetLanIPFromLocalDhcpServer,
                                               EnetEncapGateIp = EnetEncapGateIp,
                                               NatMode = NatMode,
                                               ParentAdslConfiguration = ParentAdslConfiguration,
                                               RoutingMode = RoutingMode,
                                               WanIp = WanIp,
                                               WanIpMask = WanIpMask
                                           };
            return yReturn;
        }

        /// <summary>
        /// Applies the changes from copy.
        /// </summary>
        /// <param name="aEditableCopy">The editable copy.</param>
        public void ApplyChangesFromCopy(PvcConfiguration aEditableCopy)
        {
            // A null copy is rejected before any property is written, so this instance is not left
            // partly updated.
            if (aEditableCopy == null)
            {
                throw new ArgumentNullException("aEditableCopy");
            }
            ServiceType = aEditableCopy.ServiceType;
            EncapsulationType = aEditableCopy.EncapsulationType;
            MultiplexType = aEditableCopy.MultiplexType;
            Vpi = aEditableCopy.Vpi;
            Vci = aEditableCopy.Vci;
            ServiceName = aEditableCopy.ServiceName;
            UserName = aEditableCopy.UserName;
            Password = aEditableCopy.Password;
            IsWanIpDynamic = aEditableCopy.IsWanIpDynamic;
            CanUserOverrideUserVpiVci = aEditableCopy.CanUserOverrideUserVpiVci;
            DoGetLanIPFromLocalDhcpServer = aEditableCopy.DoGetLanIPFromLocalDhcpServer;
            EnetEncapGateIp = aEditableCopy.EnetEncapGateIp;
            NatMode = aEditableCopy.NatMode;
            // The parent is taken from the copy too. Applying a copy made from a different
            // PvcConfiguration moves this one to that copy's parent.
            ParentAdslConfiguration = aEditableCopy.ParentAdslConfiguration;
            RoutingMode = aEditableCopy.RoutingMode;
            WanIp = aEditableCopy.WanIp;
            WanIpMask = aEditableCopy.WanIpMask;
        }

        #endregion
    }
}

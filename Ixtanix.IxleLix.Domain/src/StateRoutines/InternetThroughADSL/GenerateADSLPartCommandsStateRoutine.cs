/*
 * Builds, but does not execute, the ordered list of Telnet commands that reconfigures an ADSL
 * modem's WAN nodes, LAN, triple-play, NAT and line settings from AdslConfig and AdslPart.
 * BeginExecution runs synchronously: it adds a progress item, fills TelnetCommandsToExecute
 * through PrepareADSLPartCommands, then reports Successful. Every command comes from
 * CommandFactory via AddTelnetCmdToExecute, which binds the routine's TelnetClient and appends, so
 * list order is call order. The caller must supply a non-null command list and both configuration
 * objects beforehand; the list is cleared and refilled, not replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.Networking;
using Ixtanix.IxleLix.Domain.Model.DeviceMetadata;
using Ixtanix.IxleLix.Resources;

using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL
{
	/// <summary>
	/// State routine class that generates telnet commands for the ADSL part
	/// </summary>
	[StateRoutineResults(typeof(StateRoutines.Common.StateRoutineCommonResultEnum))]
	public class GenerateADSLPartCommandsStateRoutine : DeviceOperationStateRoutine
	{
		// ---------------------------------------------------------------------------
		// Fields
		// ---------------------------------------------------------------------------

		private const int MAX_PVC_COUNT = 8;

		/// <summary>
		/// Caller-owned output list; PrepareADSLPartCommands clears it first, so commands from
		/// earlier runs are discarded.
		/// </summary>
		private List<ITelnetCommand> mTelnetCommandsToExecute;
		private AdslConfiguration mAdslConfig;
		private IAdslPart mAdslPart;

		// ---------------------------------------------------------------------------
		// Properties
		// ---------------------------------------------------------------------------

		/// <summary>
		/// Gets or sets the telnet commands to execute input parameter.
		/// </summary>
		public List<ITelnetCommand> TelnetCommandsToExecute
		{
			get { return mTelnetCommandsToExecute; }
			set { mTelnetCommandsToExecute = value; }
		}

		/// <summary>
		/// Gets or sets the ADSL configuration.
		/// </summary>
		public AdslConfiguration AdslConfig
		{
			get { return mAdslConfig; }
			set { mAdslConfig = value; }
		}

		/// <summary>
		/// Gets or sets the ADSL part.
		/// </summary>
		public IAdslPart AdslPart
		{
			get { return mAdslPart; }
			set { mAdslPart = value; }
		}

		// ---------------------------------------------------------------------------
		// Methods
		// ---------------------------------------------------------------------------

		/// <summary>
		/// Starts the state routine operation.
		/// </summary>
		public override void BeginExecution()
		{
			ProgressItem lCurrentProgress = new ProgressItem
			{
				Id = Guid.NewGuid(),
				Status = ProgressItemStatusEnum.Executing,
				Text = Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText
			};

			if (Progress != null)
			{
				Progress.ProgressItems.Add(lCurrentProgress);
				Progress.StartProgress();
			}

			PrepareADSLPartCommands();
			// Status is set only after preparation returns; an exception from a mapper or the
			// factory leaves the item Executing and NotifyCompleted uncalled.
			lCurrentProgress.Status = ProgressItemStatusEnum.Succeeded;
			NotifyCompleted(StateRoutines.Common.StateRoutineCommonResultEnum.Successful);
		}

		/// <summary>
		/// Prepares the AdslPart commands.
		/// </summary>
		private void PrepareADSLPartCommands()
		{
			// reset the commands collection
			TelnetCommandsToExecute.Clear();

			#region PVC deleting

			// When the device part defines PPPOARestartRequired, PPPoA sessions are not dropped in
			// the loop below.
			bool lUntouchPPPOAPvc = AdslPart[DevicePartsParameters.ADSL.PPPOARestartRequired] != null;

			AddTelnetCmdToExecute("SET_CONFIGURED_FLAG");

			// Adds at most one drop command, chosen by the first PVC that is PPPoE, or PPPoA when
			// dropping is allowed. Example: PVCs [Rfc1483, Pppoa, Pppoe] without
			// PPPOARestartRequired give MPOA_DROP only; with it set, the PPPoA PVC is passed over
			// and POE_DROP is added.
			for (int i = 0; i < AdslConfig.Pvcs.Count; i++)
			{
				// if we have at least one pppoe pvc we should restart modem
				PvcConfiguration lPvc = AdslConfig.Pvcs[i];

				if (lPvc.EncapsulationType == EncapsulationType.Pppoe)
				{
					// DROP all PPPOE sessions
					AddTelnetCmdToExecute("POE_DROP");
					break;
				}
				else if (lPvc.EncapsulationType == EncapsulationType.Pppoa && !lUntouchPPPOAPvc)
				{
					// DROP all PPPOA sessions
					AddTelnetCmdToExecute("MPOA_DROP");
					break;
				}
			}

			TelnetCommand lCmd = AddTelnetCmdToExecute("SET_SYS_LOG_STATE");
			lCmd["ENABLED"] = "FALSE";

			AddTelnetCmdToExecute("WAN_ZEROCFG");

			// Overwrites all eight WAN node slots with distinct disabled entries before the
			// configured PVCs are written. For i = 0 the slot is INDEX 1 with ISPNAME TmpISP0,
			// SERVICE_NAME TmpPpOe0, VPI 241 and VCI 65501; for i = 7 it is INDEX 8, VPI 248 and
			// VCI 65508.
			for (int i = 0; i < MAX_PVC_COUNT; i++)
			{
				lCmd = AddTelnetCmdToExecute("WAN_NODE_SELECT");
				lCmd["INDEX"] = (i+ 1).ToString();
				AddTelnetCmdToExecute("WAN_NODE_CLEAR");

				lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_BASIC_PARAMS");
				lCmd["ISPNAME"] = "TmpISP" + i;
				lCmd["SERVICE_NAME"] = "TmpPpOe" + i;
				lCmd["VPI"] = (241 + i).ToString();
				lCmd["VCI"] = (65501 + i).ToString();

				AddTelnetCmdToExecute("SET_WAN_NODE_DISABLE_STATE");
				AddTelnetCmdToExecute("WAN_NODE_SAVE");
			}

			#endregion

			// PVC i is written to slot i + 1, the same indexing the reset loop used, so configured
			// PVCs replace the first slots and the remaining slots stay disabled.
			for (int i = 0; i < AdslConfig.Pvcs.Count; i++)
			{
				PvcConfiguration lPvc = AdslConfig.Pvcs[i];

				// setup current pvc
				lCmd = AddTelnetCmdToExecute("WAN_NODE_SELECT");
				lCmd["INDEX"] = (i + 1).ToString();

				if (lPvc.RoutingMode == RoutingMode.Bridge)
				{
					AddTelnetCmdToExecute("SET_WAN_NODE_BRIDGE");
				}
				else
				{
					AddTelnetCmdToExecute("SET_WAN_NODE_ROUTING");
				}

				lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_BASIC_PARAMS");
				lCmd["ISPNAME"] = lPvc.ServiceType.ToString();
				lCmd["SERVICE_NAME"] = lPvc.ServiceName;
				lCmd["VPI"] = lPvc.Vpi.ToString();
				lCmd["VCI"] = lPvc.Vci.ToString();

				lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_ENCAPSULATION");
				lCmd["ENCAPSULATION"] = GetEncapsulationType(lPvc.EncapsulationType);

				lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_MULTIPLEX");
				lCmd["MULTIPLEX"] = GetMultiplexType(lPvc.MultiplexType);

				// authentication parameters for ppp types and bridged pppoa
				if ((lPvc.RoutingMode == RoutingMode.Bridge && lPvc.EncapsulationType == EncapsulationType.Pppoa) ||
					(lPvc.RoutingMode == RoutingMode.Route && (lPvc.EncapsulationType == EncapsulationType.Pppoa || lPvc.EncapsulationType == EncapsulationType.Pppoe)))
				{
					// Credentials and nailed-up mode are added for bridged PPPoA and for routed
					// PPPoA or PPPoE; a bridged PPPoE PVC gets neither.
					lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_PPP_CREDENTIALS");
					lCmd["PPP_USER_NAME"] = lPvc.UserName;
					lCmd["PPP_PASSWORD"] = lPvc.Password;

					AddTelnetCmdToExecute("SET_WAN_NODE_NAILED_UP_ON");
				}

				// ip parameters for all modes exect briged
				if (lPvc.RoutingMode != RoutingMode.Bridge)
				{
					// Every non-bridge mode gets IP and NAT settings. An EnetEncap PVC with a
					// static address also gets its gateway IP and the WAN mask.
					if (!lPvc.IsWanIpDynamic)
					{
						lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_IP_STATIC");
						lCmd["WAN_IP"] = lPvc.WanIp;
						if (lPvc.EncapsulationType == EncapsulationType.EnetEncap)
						{
							lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_ENET_ENCAP_GATE");
							lCmd["IP"] = lPvc.EnetEncapGateIp;
							lCmd["MASK"] = lPvc.WanIpMask;
						}
					}
					else
					{
						AddTelnetCmdToExecute("SET_WAN_NODE_IP_DYNAMIC");
					}

					lCmd = AddTelnetCmdToExecute("SET_WAN_NODE_NAT_MODE");
					lCmd["NAT_MODE"] = GetNatMode(lPvc.NatMode);
				}

				// static routing - turning of rip
				if (AdslConfig.StaticRoutes != null && AdslConfig.StaticRoutes.Count > 0)
				{
					// Repeated for each PVC whenever the configuration has at least one static
					// route; a null list counts as none.
					AddTelnetCmdToExecute("SET_WAN_NODE_RIP_MODE_NONE");
				}

				// The special command is added only when the factory defines one with that name,
				// compared case-insensitively; SingleOrDefault throws if more than one command
				// matches.
				if (lPvc.ServiceType == ServiceType.Internet)
				{
					// execute model specific commands only for this pvc.
					if (null != CommandFactory.Commands.SingleOrDefault(item => 0 == string.Compare(item.Name, "PVC_INTERNET_SPECIAL_COMMANDS", true)))
						AddTelnetCmdToExecute("PVC_INTERNET_SPECIAL_COMMANDS");
				}

				// enable only internet and lan pvcs.
				if (lPvc.ServiceType == ServiceType.Internet || lPvc.ServiceType == ServiceType.Lan)
				{
					// PVCs of other service types are saved but stay disabled.
					AddTelnetCmdToExecute("SET_WAN_NODE_ENABLE_STATE");
				}

				//add save wan pvcs part comands
				AddTelnetCmdToExecute("WAN_NODE_SAVE");
			}

			// LAN Setup
			lCmd = AddTelnetCmdToExecute("LAN_SELECT");
			lCmd["INDEX"] = "1";  
			// Manual DNS servers are sent as one list joined with single spaces in list order;
			// when manual DNS is off or the list is empty, no DNS command is added.
			if(AdslConfig.IsDNSManual && AdslConfig.DnsServers.Count > 0)
			{
				lCmd = AddTelnetCmdToExecute("SET_LAN_DHCP_DNS");
				string[] lDnsServers = AdslConfig.DnsServers.Select(lDnsServer => lDnsServer.IpAddress).ToArray();
				string lDnsServersString = String.Join(" ", lDnsServers);
				lCmd["DNS_IP_LIST"] = lDnsServersString;
			}

			lCmd = AddTelnetCmdToExecute("LAN_SET_IGMP");
			// IGMP is enabled whenever at least one PVC is configured.
			if (AdslConfig.Pvcs.Count > 0)
			{
				lCmd["IGMP_ENABLED"] = "TRUE";
			}
			else
			{
				lCmd["IGMP_ENABLED"] = "FALSE";
			}

			AddTelnetCmdToExecute("LAN_SAVE");

			// TriplePlay Setup
			lCmd = AddTelnetCmdToExecute("SET_TRIPLEPLAY_PORT_MAPPING_ENABLED");
			lCmd["ENABLED"] = "FALSE";

			AddTelnetCmdToExecute("TRIPLEPLAY_PORT_MAPPING_SAVE");

			AddTelnetCmdToExecute("NAT_ENABLE_SIP");
			AddTelnetCmdToExecute("UPNP");
			AddTelnetCmdToExecute("SET_SECURITY");

			// adsl part
			if (AdslPart.AnnexTypes.Count() > 1)
			{
				// The annex is sent only when the device part lists more than one annex type;
				// otherwise no annex command is added.
				TelnetCommand lAdslCmd = AddTelnetCmdToExecute("SET_ADSL_ANNEX");
				lAdslCmd.TelnetClient = TelnetClient;
				lAdslCmd["ANNEX"] = WaitADSLLineSetupStateRoutine.GetAnnexType(AdslConfig.AnnexType);
			}

			TelnetCommand lAdslModCmd = AddTelnetCmdToExecute("SET_ADSL_MODULATION");
			lAdslModCmd.TelnetClient = TelnetClient;
			// Modulation is always added, mapped through WaitADSLLineSetupStateRoutine like the
			// annex.
			lAdslModCmd.Variables["MODULATION"].Value = WaitADSLLineSetupStateRoutine.GetModulationType(AdslConfig.ModulationType);
		}

		/// <summary>
		/// Gets the NAT mode.
		/// </summary>
		private string GetNatMode(NatMode aNatMode)
		{
			string resultMode;

			switch (aNatMode)
			{
				// Unknown maps to "None"; any value outside the three cases throws, which aborts
				// command preparation.
				case NatMode.Unknown:
					resultMode = "None";
					break;
				case NatMode.SuaOnly:
					resultMode = "SUA";
					break;
				case NatMode.FullFeatured:
					resultMode = "Full";
					break;
				default:
					throw new ArgumentOutOfRangeException("aNatMode");
			}

			return resultMode;
		}

		/// <summary>
		/// Gets the type of the multiplex.
		/// </summary>
		private string GetMultiplexType(MultiplexType aMultiplexType)
		{
			string resultMode;

			switch (aMultiplexType)
			{
				// Only Llc and Vc are mapped; anything else throws ArgumentOutOfRangeException.
				case MultiplexType.Llc:
					resultMode = "LLC";
					break;
				case MultiplexType.Vc:
					resultMode = "VC";
					break;
				default:
					throw new ArgumentOutOfRangeException("aMultiplexType");
			}

			return resultMode;
		}

		/// <summary>
		/// Gets the type of the encapsulation.
		/// </summary>
		private string GetEncapsulationType(EncapsulationType aEncapsulationType)
		{
			string resultMode;

			switch (aEncapsulationType)
			{
				// Each of the four encapsulations maps to its device keyword; other values throw.
				case EncapsulationType.Pppoe:
					resultMode = "PPPOE";
					break;
				case EncapsulationType.Pppoa:
					resultMode = "PPPOA";
					break;
				case EncapsulationType.Rfc1483:
					resultMode = "RFC_1483";
					break;
				case EncapsulationType.EnetEncap:
					resultMode = "ENET_ENCAP";
					break;
				default:
					throw new ArgumentOutOfRangeException("aEncapsulationType");
			}

			return resultMode;
		}

		/// <summary>
		/// Adds command to execute.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		private TelnetCommand AddTelnetCmdToExecute(string id)
		{
			// The cast throws InvalidCastException if the factory returns an ITelnetCommand that
			// is not a TelnetCommand. The command is returned so the caller can fill its variables
			// after it is already queued.
			var cmd = (TelnetCommand)CommandFactory.CreateCommand(id);
			cmd.TelnetClient = TelnetClient;
			TelnetCommandsToExecute.Add(cmd);

			return cmd;
		}
	}
}

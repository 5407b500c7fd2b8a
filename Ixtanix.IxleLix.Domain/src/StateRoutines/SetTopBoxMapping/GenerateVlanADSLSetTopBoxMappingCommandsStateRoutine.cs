using System;
using System.Collections.Generic;
using System.Linq;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Model.DeviceRelative;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using System.Security.Cryptography;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping
{
	/// <summary>
	/// Генерация команд конфигурирования для выполнения по Telnet.
	/// </summary>
	[StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
	public class GenerateVlanADSLSetTopBoxMappingCommandsStateRoutine : DeviceOperationStateRoutine
	{
		/// <summary>
		/// Groups are numbered from 1 up to this count; any slot above the number of mapping groups
		/// is explicitly disabled below, so more than this many mapping groups would produce group
		/// indexes beyond it.
		/// </summary>
		private const int MAX_VLAN_GROUP_NUM = 3;

		private List<ITelnetCommand> fTelnetCommandsToExecute;
		/// <summary>
		/// Команды для выполнения по Telnet.
		/// </summary>
		public List<ITelnetCommand> TelnetCommandsToExecute
		{
			get { return fTelnetCommandsToExecute; }
			set { fTelnetCommandsToExecute = value; }
		}

		private IAdslPart fAdslPart;
		/// <summary>
		/// Объект, используемый для работы с ADSL-частью конфигурации устройства.
		/// </summary>
		public IAdslPart AdslPart
		{
			get { return fAdslPart; }
			set { fAdslPart = value; }
		}

		private List<DevicePortmappingGroup> fPortMappingGroups;
		public List<DevicePortmappingGroup> PortMappingGroups
		{
			get { return fPortMappingGroups; }
			set { fPortMappingGroups = value; }
		}
		
		/// <summary>
		/// Начинает выполнение метода State-машины.
		/// </summary>
		public override void BeginExecution()
		{
			ProgressItem progressItem = new ProgressItem()
			{
				Id = Guid.NewGuid(),
				Status = ProgressItemStatusEnum.Executing,
				Text = Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText
			};
			if (Progress != null)
			{
				Progress.ProgressItems.Add(progressItem);
				Progress.StartProgress();
			}

			TelnetCommandsToExecute.Clear();
			//
			// Подготовка команд и добавление их в буфер ожидания выполнения.
			//
			PrepareADSLPartCommands();
			
			progressItem.Status = ProgressItemStatusEnum.Succeeded;
			NotifyCompleted(StateRoutineCommonResultEnum.Successful);
		}

		/// <summary>
		/// Order matters: every VLAN group is written and saved before 802.1Q VLAN is switched on,
		/// inactive PVCs are enabled next, and the DHCP port mask is set last.
		/// </summary>
		private void PrepareADSLPartCommands()
		{
			TelnetCommandsToExecute.Clear();
			
			#region Enabling ports vlan
			TelnetCommand cmd;
			for (int i = 0; i < PortMappingGroups.Count; i++)
			{
				DevicePortmappingGroup group = PortMappingGroups[i];
				// The device group index is the one-based position in PortMappingGroups, so
				// reordering the list moves a mapping to a different device group.
				string groupId = (i + 1).ToString();// set VLAN Group
				List<string> portIds = new List<string>();
				foreach (IPortMapping port in group.PortMappingPorts)
				{
					// set ethernet LAN1 port in VLAN group1
					cmd = AddTelnetCmdToExecute("VLAN_INPUT_PORT_SET");// VLAN_INPUT_PORT_SET for SMT
					cmd["GROUP_INDEX"] = groupId;
					cmd["PORT_TYPE"] = port.PortGroup;// port name e.g. LAN
					// A port without a sub-index gets an empty index string, so its output-port
					// key is just the converted port type.
					cmd["PORT_INDEX_IN_TYPE"] = (port.PortGroupSubIndex == null ? string.Empty : port.PortGroupSubIndex.ToString());

					// Each input port is remembered under the converted type plus index so the
					// same group can list it as an output port below; input and output membership
					// stay identical.
					string converterKey = CommandFactory.Converters["VLAN_PORT_TYPE_CONVERTER"].Covert(port.PortGroup) + cmd["PORT_INDEX_IN_TYPE"];
					portIds.Add(converterKey);
				}

				foreach (DeviceExistingPVC pvc in group.DeviceMappingPVCs)
				{
					// set PVC for VLAN group1
					cmd = AddTelnetCmdToExecute("VLAN_INPUT_PORT_SET");// VLAN_INPUT_PORT_SET for SMT
					cmd["GROUP_INDEX"] = groupId;
					cmd["PORT_TYPE"] = CommandFactory.Constants["VLAN_PVC_PORT_TYPE"];
					// PVC numbering on the device is zero-based here while DeviceIndex is
					// one-based, e.g. DeviceIndex 1 becomes PVC port index 0.
					cmd["PORT_INDEX_IN_TYPE"] = (pvc.DeviceIndex - 1).ToString();

					string converterKey = CommandFactory.Converters["VLAN_PORT_TYPE_CONVERTER"].Covert(CommandFactory.Constants["VLAN_PVC_PORT_TYPE"]) + (pvc.DeviceIndex - 1).ToString();
					portIds.Add(converterKey);
				}

				// Edit VLAN group1
				cmd = AddTelnetCmdToExecute("VLAN_GROUP_SELECT");// SMT menu 3.2.2.1 -- VLAN_GROUP_SELECT
				cmd["INDEX"] = groupId;

				// active VLAN group1
				cmd = AddTelnetCmdToExecute("VLAN_GROUP_SET_ENABLED");// SMT menu 3.2.2.1 -- VLAN_GROUP_SET_ENABLED
				cmd["ENABLED"] = "TRUE";

				// With no ports and no PVCs the group is still enabled, with an empty output ports
				// list.
				string outputPorts = string.Join(CommandFactory.Constants["VLAN_OUTPUT_PORTS_DELIMITER"], portIds.ToArray());

				cmd = AddTelnetCmdToExecute("VLAN_OUTPUT_PORTS_SET"); // SMT menu 3.2.2.1 -- VLAN_OUTPUT_PORTS_SET
				cmd["GROUP_INDEX"] = groupId;
				cmd["PORTS_LIST"] = outputPorts;

				AddTelnetCmdToExecute("VLAN_GROUP_SAVE"); // SMT menu 3.2.2.1 -- VLAN_GROUP_SAVE
			}

			// disable vlan group
			for(int i = PortMappingGroups.Count; i < MAX_VLAN_GROUP_NUM; i++)
			{
				cmd = AddTelnetCmdToExecute("VLAN_GROUP_SELECT");// SMT menu 3.2.2.1 -- VLAN_GROUP_SELECT
				cmd["INDEX"] = (i + 1).ToString();

				cmd = AddTelnetCmdToExecute("VLAN_GROUP_SET_ENABLED");// SMT menu 3.2.2.1 -- VLAN_GROUP_SET_ENABLED
				cmd["ENABLED"] = "FALSE";

				AddTelnetCmdToExecute("VLAN_GROUP_SAVE"); // SMT menu 3.2.2.1 -- VLAN_GROUP_SAVE
			}

			// Activate 802.1Q VLAN
			cmd = AddTelnetCmdToExecute("VLAN_SET_ENABLED"); // SMT menu 3.2.2 -- VLAN_SET_ENABLED
			cmd["ENABLED"] = "TRUE";
			#endregion

			#region Enabling PVC
			foreach (DevicePortmappingGroup group in PortMappingGroups)
			{
				// Only PVCs not already active are touched; WAN_NODE_SELECT takes the one-based
				// DeviceIndex, unlike the zero-based VLAN port index above.
				foreach (DeviceExistingPVC pvc in group.DeviceMappingPVCs.Where(aPvc => !aPvc.IsActive))
				{
					// Edit Wan1 encapsulation
					cmd = AddTelnetCmdToExecute("WAN_NODE_SELECT");// SMT menu 3.2
					cmd["INDEX"] = pvc.DeviceIndex.ToString();

					AddTelnetCmdToExecute("SET_WAN_NODE_ENABLE_STATE"); // SMT menu 3.2.1.1 -- SET StartUp
					AddTelnetCmdToExecute("WAN_NODE_SAVE");// SMT menu 3.2
				}
			}
			#endregion


			// disable dhcp on network ports
			string dhcpMask = GetDhcpEnableMask();
			cmd = AddTelnetCmdToExecute("SET_IP_DHCP_PORTMASK");
			cmd["PORTMASK"] = dhcpMask;
		}

		/// <summary>
		/// Returns dhcp disable mask for the devices ports.
		/// </summary>
		private string GetDhcpEnableMask()
		{
			List<IDevicePort> disabledDhcpPorts = new List<IDevicePort>();

			foreach (DevicePortmappingGroup group in PortMappingGroups)
			{
				foreach (DeviceExistingPVC pvc in group.DeviceMappingPVCs)
				{
					ServiceType type;
					// PVCs whose service type cannot be read are ignored and do not add ports to
					// the mask.
					if (!pvc.TryGetIxleLixConfiguredPVCName(out type))
						continue;

					if(type == ServiceType.IpTv || type == ServiceType.VoD)
						continue;

					foreach (IPortMapping port in group.PortMappingPorts)
					{
						// Duplicate ports are skipped so a port shared by several PVCs or groups
						// adds its bit only once; adding it twice would carry into a higher bit.
						if (!disabledDhcpPorts.Contains(port.DevicePort))
							disabledDhcpPorts.Add(port.DevicePort);
					}			
				}
			}

			// calculate dhcp enable mask
			int mask = 0;
			IConverter converter = CommandFactory.Converters["DHCP_MASK_BIT_NUMBER_CONVERTER"];
			foreach (IDevicePort port in disabledDhcpPorts)
			{
				string bitStr = converter.Covert(port.MappingPortId);
				int bit = -1;
				// Ports the converter has no numeric bit for contribute nothing. Example: bits 0
				// and 2 give 1 + 4 = 5, written as "5"; bits 0..3 give "f".
				if (bitStr != null && int.TryParse(bitStr, out bit))
					mask += (int)Math.Pow(2, bit);
			}

			// Lower-case hex without prefix; with no matching ports the mask is "0".
			return mask.ToString("x");
		}

		private TelnetCommand AddTelnetCmdToExecute(string id)
		{
			// The factory result is cast with "as", so an id that does not produce a TelnetCommand
			// fails with a NullReferenceException on the next line.
			TelnetCommand cmd = CommandFactory.CreateCommand(id) as TelnetCommand;
			cmd.TelnetClient = TelnetClient;
			TelnetCommandsToExecute.Add(cmd);
			return cmd;
		}
	}
}

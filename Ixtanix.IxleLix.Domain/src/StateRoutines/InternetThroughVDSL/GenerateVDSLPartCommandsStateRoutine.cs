/*
 * Builds the Telnet commands that apply a VDSL configuration and hands them over through
 * TelnetCommandsToExecute without running them. BeginExecution adds and starts a progress item,
 * then PrepareVDSLPartCommands clears the list and appends two commands. After that the item is
 * marked succeeded and Successful is reported. TelnetCommandsToExecute, VdslConfig and the
 * inherited CommandFactory and TelnetClient must be set before BeginExecution runs.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Vdsl;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.StateRoutines.Common;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughVDSL
{
	[StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
	public class GenerateVDSLPartCommandsStateRoutine : DeviceOperationStateRoutine
	{
		private List<ITelnetCommand> fTelnetCommandsToExecute;
		/// <summary>
		/// Команды для выполнения по Telnet.
		/// </summary>
		public List<ITelnetCommand> TelnetCommandsToExecute
		{
			get { return this.fTelnetCommandsToExecute; }
			set { this.fTelnetCommandsToExecute = value; }
		}

		private VdslConfiguration fVdslConfig;
		/// <summary>
		/// Конфигурация VDSL, которую нужно установить.
		/// </summary>
		public VdslConfiguration VdslConfig
		{
			get { return this.fVdslConfig; }
			set{ this.fVdslConfig = value; }
		}

		private IVdslPart fVdslPart;
		/// <summary>
		/// Объект, используемый для работы с VDSL-частью конфигурации устройства.
		/// </summary>
		public IVdslPart VdslPart
		{
			get { return this.fVdslPart; } 
			set{ this.fVdslPart = value; }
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
			// Progress is optional; the local item is updated either way.
			if (this.Progress != null)
			{
				this.Progress.ProgressItems.Add(progressItem);
				this.Progress.StartProgress();
			}

			//
			// Подготовка команд и добавление их в буфер ожидания выполнения.
			//
			this.PrepareVDSLPartCommands();
			
			progressItem.Status = ProgressItemStatusEnum.Succeeded;
			this.NotifyCompleted(StateRoutineCommonResultEnum.Successful);
		}
		
		private void PrepareVDSLPartCommands()
		{
			// The list is cleared in place, so anyone holding the same list instance sees only the
			// commands added here, in execution order.
			this.TelnetCommandsToExecute.Clear();

			TelnetCommand cmd = this.AddTelnetCmdToExecute("SET_PPP_LOGIN_PASSWORD");
			cmd["LOGIN"] = fVdslConfig.UserName;
			cmd["PASSWORD"] = fVdslConfig.Password;

			cmd = this.AddTelnetCmdToExecute("SET_OPTION_60");
			cmd["OPTION42"] = fVdslConfig.NTP1;
			// Only the first DNS server is sent; an empty DnsServers list makes this indexing
			// throw, and the exception leaves BeginExecution before the item is marked succeeded.
			cmd["OPTION6"] = fVdslConfig.DnsServers[0].IpAddress;
			cmd["OPTION43"] = fVdslConfig.OPTION43;
			cmd["PASSWORD"] = "<OPTION60_PASSWORD>";
		}
		
		/// <summary>
		/// Creates a command by its factory id, binds it to the routine's Telnet client, appends it
		/// and returns it so the caller can fill its named parameters.
		/// </summary>
		private TelnetCommand AddTelnetCmdToExecute(string id)
		{
			TelnetCommand cmd = this.CommandFactory.CreateCommand(id) as TelnetCommand;
			cmd.TelnetClient = this.TelnetClient;
			this.TelnetCommandsToExecute.Add(cmd);
			return cmd;
		}
	}
}

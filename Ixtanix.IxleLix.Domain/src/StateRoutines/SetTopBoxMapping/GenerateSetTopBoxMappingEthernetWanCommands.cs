/*
 * Produces the single Telnet command that sets the WAN bridge ports for mapping a set-top box over
 * Ethernet WAN, and leaves its execution to a later step. PrepareProgressItems creates the
 * progress item that DoWorkload later marks succeeded or failed, so it has to run first.
 * DoWorkload reports FailedWithError instead of throwing when building the command fails.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.SetTopBoxMapping;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;

namespace Ixtanix.IxleLix.Domain.StateRoutines.SetTopBoxMapping
{
	/// <summary>
	/// Генерация команд конфигурирования для выполнения по Telnet.
	/// </summary>
	public class GenerateSetTopBoxMappingEthernetWanCommands : AsyncDeviceOperationStateRoutine
	{
		#region TelnetCommandsToExecute property
		private IList<ITelnetCommand> fTelnetCommandsToExecute;
		/// <summary>
		/// Команды для выполнения по Telnet.
		/// </summary>
		public IList<ITelnetCommand> TelnetCommandsToExecute
		{
			get { return this.fTelnetCommandsToExecute; }
			set { this.fTelnetCommandsToExecute = value; }
		}
		#endregion

		#region ScenarioModel property
		private SetTopBoxMappingEthernetWanScenarioModel fScenarioModel;
		/// <summary>
		/// Модель сценария подключения приставки через Ethernet WAN.
		/// </summary>
		public SetTopBoxMappingEthernetWanScenarioModel ScenarioModel
		{
			get { return this.fScenarioModel; }
			set { this.fScenarioModel = value; }
		}
		#endregion

		protected override void PrepareProgressItems()
		{
			this.ProgressItem = new ProgressItem()
			{
				Id = Guid.NewGuid(),
				Status = ProgressItemStatusEnum.Executing,
				Text = Resources.Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText
			};
			if (this.Progress != null)
				this.Progress.ProgressItems.Add(this.ProgressItem);
		}

		protected override void DoWorkload()
		{
			bool result = this.PrepareCommands();
			if (result)
			{
				this.ProgressItem.Status = ProgressItemStatusEnum.Succeeded;
				this.NotifyCompleted(StateRoutineResult.Success);
			}
			else
			{
				this.ProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
				this.NotifyCompleted(StateRoutineResult.FailedWithError);
			}
		}

		private bool PrepareCommands()
		{
			try
			{
				// Clearing happens inside the try, so a null TelnetCommandsToExecute is also
				// reported as FailedWithError.
				this.TelnetCommandsToExecute.Clear();
				
				ITelnetCommand cmd = this.AddCommandToExecute("SetWanBridge");
				// A null ScenarioModel or SelectedWanBridge throws here and ends in the catch
				// below.
				this.SetVariable(cmd, "WanBridgePorts", this.ScenarioModel.SelectedWanBridge.Name);
			}
			catch (Exception ex)
			{
				// Handling and logging errors
				ExceptionHandlingPolicy.HandleDomainLayerException(ex);
				// After a failure the list may already hold the new command, because it is
				// appended before its variable is set.
				return false;
			}
			return true;
		}

		private ITelnetCommand AddCommandToExecute(string aCommandId)
		{
			ITelnetCommand cmd = this.CommandFactory.CreateCommand(aCommandId) as ITelnetCommand;
			cmd.TelnetClient = this.TelnetClient;
			this.TelnetCommandsToExecute.Add(cmd);
			return cmd;
		}

		/// <summary>
		/// Writes through the command's Variables collection rather than an indexer on the command,
		/// so it works with any IFirmwareCommand.
		/// </summary>
		private void SetVariable(IFirmwareCommand aCommand, string aVariableName, string aValue)
		{
			var variable = aCommand.Variables[aVariableName];
			variable.Value = aValue;
		}
	}
}

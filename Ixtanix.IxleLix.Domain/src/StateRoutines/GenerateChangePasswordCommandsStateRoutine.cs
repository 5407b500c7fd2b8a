/*
 * Builds the single telnet command that sets a device's password, and records progress while doing
 * so. BeginExecution adds an Executing progress item, starts progress, fills
 * TelnetCommandsToExecute, marks the item Succeeded and reports success. The command list must be
 * assigned beforehand, because it is cleared here, not created. Each command is made by
 * CommandFactory and bound to the routine's TelnetClient.
 */
namespace Ixtanix.IxleLix.Domain.StateRoutines {
    [UIDrivenStateMachine.Services.StateRoutineResultsAttribute(typeof(Common.StateRoutineCommonResultEnum))]
    public class GenerateChangePasswordCommandsStateRoutine : DeviceOperationStateRoutine {
        private System.Collections.Generic.List<Domain.InfoBase.CommandFactories.ITelnetCommand> telnetCommandsToExecute;
        private string newPassword;
        public System.Collections.Generic.List<Domain.InfoBase.CommandFactories.ITelnetCommand> TelnetCommandsToExecute {
            get => this.telnetCommandsToExecute;
            set => this.telnetCommandsToExecute = value;
        }
        public string NewPassword {
            get => this.newPassword;
            set => this.newPassword = value;
        }
        public override void BeginExecution() {
            Domain.Model.ProgressItem executingProgressItem = new Domain.Model.ProgressItem();
            executingProgressItem.Id = System.Guid.NewGuid();
            executingProgressItem.Status = Domain.Model.ProgressItemStatusEnum.Executing;
            executingProgressItem.Text = Resources.Localizable.UIProgressGeneratingDeviceConfigurationCommandsItemText;
            // The item is added before StartProgress so it shows as Executing; if preparing the
            // commands throws, its status stays Executing and no completion is reported.
            this.Progress.ProgressItems.Add(executingProgressItem);
            this.Progress.StartProgress();
            this.PrepareChangeDevicePasswordCommands();
            executingProgressItem.Status = Domain.Model.ProgressItemStatusEnum.Succeeded;
            this.NotifyCompleted(Common.StateRoutineCommonResultEnum.Successful);
        }
        private void PrepareChangeDevicePasswordCommands() {
            // Clearing drops commands from any earlier run, so afterwards the list holds exactly
            // one command.
            this.TelnetCommandsToExecute.Clear();
            Domain.InfoBase.CommandFactories.TelnetCommand telnetCommand = this.AddTelnetCmdToExecute("SET_DEVICE_PASSWORD");
            // NewPassword is assigned without any check, so a null value is passed on to the
            // command as it is.
            telnetCommand["DEVICE_PASSWORD"] = this.NewPassword;
        }
        private Domain.InfoBase.CommandFactories.TelnetCommand AddTelnetCmdToExecute(string id) {
            // The cast expects the factory to return the concrete TelnetCommand for this id; any
            // other ITelnetCommand type throws InvalidCastException.
            Domain.InfoBase.CommandFactories.TelnetCommand telnetCommand = (Domain.InfoBase.CommandFactories.TelnetCommand)this.CommandFactory.CreateCommand(id);
            telnetCommand.TelnetClient = this.TelnetClient;
            this.TelnetCommandsToExecute.Add(telnetCommand);
            return telnetCommand;
        }
    }
}

using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.StateRoutines;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Resources;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
	public abstract class AdslWanStatusWaitingMessageViewModel : ShowMessageAndWaitViewModel
	{
		#region Fields

		/// <summary>
		/// Created anew by each OnStartWaiting and set to null by OnTerminateWaiting. A completion
		/// that arrives after terminate can no longer reach the handler.
		/// </summary>
		private GetADSLLineStatusStateRoutine StateRoutineGetADSLLineStatus;

		private RelayCommand _cancelCommand;
		#endregion


		#region Constructors

		public AdslWanStatusWaitingMessageViewModel(InternetThroughADSLScenarioModel scenarioModel, ErrorInfo errorInfo) : base(errorInfo)
		{
			ScenarioModel = scenarioModel;
		}

		#endregion


		#region Properties

		public InternetThroughADSLScenarioModel ScenarioModel { get; private set; }


		/// <summary>
		/// Отменяет ожидание
		/// </summary>
		public ICommand CancelCommand
		{
			get
			{
				if (_cancelCommand == null)
				{
					// The command can run only while IsWaiting is true.
					_cancelCommand = new RelayCommand(CancelCommandExecuted, aCommand => IsWaiting)
						                 {
						                 	Text = Localizable.UICancel,
						                 	Description = Localizable.CancelWaiting
						                 };
				}
				return _cancelCommand;
			}
		}
		#endregion


		#region Overrides of ViewModelBase

		public override bool IsCommandVisible(string aCommand)
		{
			// Hides every command on this screen; Cancel is the only exit.
			return false;
		}
		#endregion


		#region Properties

		protected bool IsCanceled { get; private set; }

		#endregion


		#region Overrides of WaitViewModelBase

		/// <summary>
		///  Позволяет определить, какая команда из каждой группы команд будет выполнена по истечении таймаута или при успешном выполнении операции ожидания.
		///  По умолчанию возвращает String.Empty, что означает - не выполнять какую либо команду по истечении таймаута или при успешном выполнении  операции ожидания.
		/// </summary>
		/// <value>The UI command on terminate waiting.</value>
		protected override string UICommandOnTerminateWaiting
		{
			get
			{
				// The chosen command follows IsCanceled. CANCEL is used only if the user pressed
				// Cancel before waiting ended.
				string result = !IsCanceled ? "NEXT" : "CANCEL";
				return result;
			}
		}
		#endregion


		#region Methods

		/// <summary>
		/// Вызывается при одновременной установке свойств <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> и <see cref="ShowMessageAndWaitViewModel.IsWaitingFinishedSuccessfully" /> равными <see langword="false" />.
		/// 
		/// Если значение свойства <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> равно <see langword="true" /> и операция ожидания выполняется, то в этом методе вызывается обработчик производного класса действия, которое нужно выполнить когда начнется операция ожидания.
		/// 
		/// Если значение свойств <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> и <see cref="ShowMessageAndWaitViewModel.IsWaitingFinishedSuccessfully" /> равны <see langword="false" />, то этот метод просто сбрасывает состояние.
		/// </summary>
		protected override void OnStartWaiting()
		{
			StateRoutineGetADSLLineStatus = new GetADSLLineStatusStateRoutine()
			                                {
			                                	CommandFactory = ScenarioModel.DeviceCommandFactory,
			                                	TelnetClient = ScenarioModel.TelnetClient
			                                };

			StateRoutineGetADSLLineStatus.ExecutionCompleted += StateRoutineGetADSLLineStatus_ExecutionCompleted;
			StateRoutineGetADSLLineStatus.BeginExecution();
		}

		protected void ContinueWaiting()
		{
			// Blocks the calling thread for 2.5 s between polls. The caller is the routine's
			// completion thread, not the UI thread.
			System.Threading.Thread.Sleep(2500);
			// Does nothing if waiting has already been terminated.
			GetADSLLineStatusStateRoutine routine = StateRoutineGetADSLLineStatus;
			if (routine != null)
				routine.BeginExecution();
		}

		protected internal abstract void StateRoutineGetADSLLineStatus_ExecutionCompleted(object sender, StateRoutineCompletedEventArgs e);


		/// <summary>
		/// Вызывается при одновременной установке свойств <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> и <see cref="ShowMessageAndWaitViewModel.IsWaitingFinishedSuccessfully" /> равными <see langword="true" />.
		/// 
		/// Если устанавливается значение свойства <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> равное <see langword="false" /> и <see cref="ShowMessageAndWaitViewModel.IsWaitingFinishedSuccessfully" /> равным <see langword="false" />  то в этом методе вызывается обработчик производного класса действия, которое должно выполниться когда операция ожидания будет прекращена.
		/// </summary>
		protected override void OnTerminateWaiting()
		{
			base.OnTerminateWaiting();
			StateRoutineGetADSLLineStatus.ExecutionCompleted -= StateRoutineGetADSLLineStatus_ExecutionCompleted;
			StateRoutineGetADSLLineStatus = null;
		}
		#endregion


		#region Methods

		private void CancelCommandExecuted(RelayCommand aCommand)
		{
			// Must be set before TerminateWaiting, so UICommandOnTerminateWaiting returns CANCEL.
			IsCanceled = true;
			TerminateWaiting();
		}

		#endregion
	}
}

using System.Windows;
using System.Windows.Threading;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Core.ViewModels.Common;
using Ixtanix.IxleLix.Domain.StateRoutines.InternetThroughADSL;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
using Ixtanix.IxleLix.Resources;
using System.Threading;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.ViewModels.Adsl
{
	/// <summary>
	/// Represents ViewModel for "...is in WAN..." view.
	/// </summary>
	public class AdslWanCableInWaitingMessageViewModel : AdslWanStatusWaitingMessageViewModel
	{
		#region Constructors

		public AdslWanCableInWaitingMessageViewModel(InternetThroughADSLScenarioModel scenarioModel) : base(scenarioModel, scenarioModel.ErrorMessages.InfoAdslPlugInCableMessage)
		{
		}

		#endregion



		/// <summary>
		/// Вызывается при одновременной установке свойств <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> и <see cref="ShowMessageAndWaitViewModel.IsWaitingFinishedSuccessfully" /> равными <see langword="false" />.
		/// 
		/// Если значение свойства <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> равно <see langword="true" /> и операция ожидания выполняется, то в этом методе вызывается обработчик производного класса действия, которое нужно выполнить когда начнется операция ожидания.
		/// 
		/// Если значение свойств <see cref="ShowMessageAndWaitViewModel.IsWaiting" /> и <see cref="ShowMessageAndWaitViewModel.IsWaitingFinishedSuccessfully" /> равны <see langword="false" />, то этот метод просто сбрасывает состояние.
		/// </summary>
		protected override void OnStartWaiting()
		{
			// Waits 20 s before the first line status poll, and blocks whichever thread calls
			// OnStartWaiting.
			System.Threading.Thread.Sleep(20000);
			base.OnStartWaiting();
		}

		#region Overrides of AdslWanStatusWaitingMessageViewModel

		protected internal override void StateRoutineGetADSLLineStatus_ExecutionCompleted(object sender, StateRoutineCompletedEventArgs e)
		{
			// The result is compared with the enum name as a string, for example "AdslNotDown".
			if (e.Result == GetADSLLineStatusStateRoutine.RoutineResult.AdslNotDown.ToString())
			{
				// The completion arrives on a background thread, so termination is marshalled to
				// the UI dispatcher.
				Application.Current.Dispatcher.BeginInvoke(new System.Action(delegate { TerminateWaiting(); }));
			}
			else
			{
				// Any result other than AdslNotDown, including a failure, makes it poll again with no
				// retry limit.
				this.ContinueWaiting();
			}

		}

		#endregion
	}
}

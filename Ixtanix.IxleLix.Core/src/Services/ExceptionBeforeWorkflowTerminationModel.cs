/*
 * Extends UnhandledExceptionModel with one workflow instance id, kept in a plain read-write
 * property that the code here neither checks nor sets.
 */
using System;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.Services
{
  class ExceptionBeforeWorkflowTerminationModel : UnhandledExceptionModel
  {
    #region Поля

    private Guid mTerminateWorkflowInstanceId;

    #endregion // Поля

    #region Свойства

    public Guid TerminateWorkflowInstanceId
    {
      get { return mTerminateWorkflowInstanceId; }
      set { mTerminateWorkflowInstanceId = value; }
    }

    #endregion // Свойства
  }
}

/*
 * Shows a page through IUIService built from the routine's properties, then at once sends
 * "Completed" through IStateRoutineResponseService. The routine therefore finishes right after
 * ShowPage returns, without waiting for an answer on the page. With IsSetFakeResponseData set, the
 * request carries a fixed fake queue name and a new workflow id instead of the configured
 * ResponseQueueName and WorkflowInstanceId.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{
    public class ExplicitShowViewStateRoutine : IStateRoutine, IServiceProviderContainer
    {
        private object mModelObject;
        private string mViewModelKey;
        private string mDataTemplateKey;
        private ICollection<string> mEnabledCommands;
        private string mResponseQueueName;
        private Guid mWorkflowInstanceId;
        /// <summary>
        /// When true, BeginExecution ignores ResponseQueueName and WorkflowInstanceId.
        /// </summary>
        private bool mIsSetFakeResponseData;

        private IServiceProvider mServiceProvider;

        /// <summary>
        /// By default only the "Next" command is enabled, and the workflow id is Guid.Empty until a
        /// caller sets it.
        /// </summary>
        public ExplicitShowViewStateRoutine()
        {
            this.EnabledCommands = new Collection<string>() { "Next" };
            this.WorkflowInstanceId = Guid.Empty;
        }

        public object ModelObject
        {
            get { return this.mModelObject; }
            set { this.mModelObject = value; }
        }

        public string ViewModelKey
        {
            get { return this.mViewModelKey; }
            set { this.mViewModelKey = value; }
        }

        public string DataTemplateKey
        {
            get { return this.mDataTemplateKey; }
            set { this.mDataTemplateKey = value; }
        }

        public ICollection<string> EnabledCommands
        {
            get { return this.mEnabledCommands; }
            set { this.mEnabledCommands = value; }
        }

        public string ResponseQueueName
        {
            get { return this.mResponseQueueName; }
            set { this.mResponseQueueName = value; }
        }

        public Guid WorkflowInstanceId
        {
            get { return this.mWorkflowInstanceId; }
            set { this.mWorkflowInstanceId = value; }
        }

        public bool IsSetFakeResponseData
        {
            get { return this.mIsSetFakeResponseData; }
            set { this.mIsSetFakeResponseData = value; }
        }

        public System.IServiceProvider ServiceProvider
        {
            get { return this.mServiceProvider; }
            set { this.mServiceProvider = value; }
        }

        /// <summary>
        /// ServiceProvider must be set before this is called; a missing IUIService raises
        /// InvalidOperationException before any page is shown.
        /// </summary>
        public void BeginExecution()
        {
            IUIService lUIService = this.ServiceProvider.GetService(typeof(IUIService)) as IUIService;
            if (lUIService == null)
            {
                throw new InvalidOperationException("Can not get IUIService in ExplicitShowViewStateRoutine");
            }            

            if (this.IsSetFakeResponseData == false)
            {
                UIRequest lUIRequest = new UIRequest()
                {
                    ModelObject = this.ModelObject,
                    ViewModelKey = this.ViewModelKey,
                    DataTemplateKey = this.DataTemplateKey,
                    EnabledCommands = this.EnabledCommands,
                    ResponseQueueName = this.ResponseQueueName,
                    WorkflowInstanceId = this.WorkflowInstanceId
                };

                lUIService.ShowPage(lUIRequest);
            }
            else
            {
                // This request matches the one above, except that the queue is the fixed name
                // below and the workflow id is a new Guid on every call.
                UIRequest lUIRequest = new UIRequest()
                {
                    ModelObject = this.ModelObject,
                    ViewModelKey = this.ViewModelKey,
                    DataTemplateKey = this.DataTemplateKey,
                    EnabledCommands = this.EnabledCommands,
                    ResponseQueueName = "ExplicitShowViewStateRoutineFakeResponseQueue",
                    WorkflowInstanceId = Guid.NewGuid()
                };

                lUIService.ShowPage(lUIRequest);
            }

            // The response is sent in both branches with the fixed result "Completed", right after
            // ShowPage returns.
            IStateRoutineResponseService lResponseService
                = this.ServiceProvider.GetService(typeof(IStateRoutineResponseService))
                  as IStateRoutineResponseService;
            lResponseService.SendResponse(this, "Completed");
        }
    }
}

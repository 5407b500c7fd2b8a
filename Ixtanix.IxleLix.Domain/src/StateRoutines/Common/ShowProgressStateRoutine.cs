/*
 * Shows a progress page through IUIService and immediately reports Successful through
 * IStateRoutineResponseService, so the routine completes as soon as the page has been requested.
 * Every request uses a fixed fake response queue name, a new workflow id and the "Next" command
 * set in the constructor. It also carries the header and subheader resource ids as given.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Domain.StateRoutines.Common
{    
    [StateRoutineResults(typeof(StateRoutineCommonResultEnum))]
    public class ShowProgressStateRoutine : IStateRoutine, IServiceProviderContainer
    {
        /// <summary>
        /// Used only when ViewModelKey is null; an empty string is passed on as it is.
        /// </summary>
        private const string DEFAULT_VIEWMODEL_KEY = "ProgressViewModel";

        private object mModelObject;
        private string mViewModelKey;
        private string mDataTemplateKey;
        private string mHeaderResourceID;
        private string mSubHeaderResourceID;
        private ICollection<string> mEnabledCommands;

        private IServiceProvider mServiceProvider;

        /// <summary>
        /// EnabledCommands is private and set only here, so every request this class builds enables
        /// just "Next".
        /// </summary>
        public ShowProgressStateRoutine()
        {
            this.EnabledCommands = new Collection<string>() { "Next" };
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

        public string HeaderResourceID
        {
            get { return this.mHeaderResourceID; }
            set { this.mHeaderResourceID = value; }
        }

        public string SubHeaderResourceID
        {
            get { return this.mSubHeaderResourceID; }
            set { this.mSubHeaderResourceID = value; }
        }

        public System.IServiceProvider ServiceProvider
        {
            get { return this.mServiceProvider; }
            set { this.mServiceProvider = value; }
        }

        /// <summary>
        /// ServiceProvider must be set first; without an IUIService this throws
        /// InvalidOperationException and shows nothing.
        /// </summary>
        public void BeginExecution()
        {
            IUIService lUIService = this.ServiceProvider.GetService(typeof(IUIService)) as IUIService;
            if (lUIService == null)
            {
                throw new InvalidOperationException("Can not get IUIService in ShowProgressStateRoutine");
            }

            string lViewModelKey = this.ViewModelKey != null ? this.ViewModelKey : DEFAULT_VIEWMODEL_KEY;
            // There are no properties for the queue or the workflow id: the queue name is fixed
            // and each call creates a new Guid.
            UIRequest lUIRequest = new UIRequest()
            {
                ModelObject = this.ModelObject,
                ViewModelKey = lViewModelKey,
                DataTemplateKey = this.DataTemplateKey,
                EnabledCommands = this.EnabledCommands,
                ResponseQueueName = "ShowProgressStateRoutineFakeResponseQueue",
                WorkflowInstanceId = Guid.NewGuid(),
                HeaderResourceId = this.HeaderResourceID,
                SubHeaderResourceId = this.SubHeaderResourceID
            };

            lUIService.ShowPage(lUIRequest);

            // Reports StateRoutineCommonResultEnum.Successful by name, the result type declared in
            // the attribute on this class.
            IStateRoutineResponseService lResponseService = this.ServiceProvider.GetService(typeof(IStateRoutineResponseService)) as IStateRoutineResponseService;
            lResponseService.SendResponse(this, StateRoutineCommonResultEnum.Successful.ToString());
        }

        private ICollection<string> EnabledCommands
        {
            get { return this.mEnabledCommands; }
            set { this.mEnabledCommands = value; }
        }

    }
}

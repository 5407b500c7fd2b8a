/*
 * Runs a wizard-style state machine that collects manual Ethernet WAN settings into the shared
 * ScenarioModel, from InitializeProcess to FinalStateProcess. The condition handlers read values
 * that earlier screens wrote into the model and decide whether the login, DNS and static-route
 * screens appear. IsDataCollectingSuccessful is cleared at start and set only after the
 * static-routes step is passed or skipped, so Cancel and error screens end the run with it false.
 */
using Ixtanix.UIDrivenStateMachine;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using WorkflowDataObjects = Ixtanix.IxleLix.Domain.WorkflowDataObjects;

namespace Ixtanix.IxleLix.Workflows.EthernetWan
{
    public partial class GetEthernetWanManualConfigurationWorkflow01 : UIDrivenStateMachineActivity
    {
        public GetEthernetWanManualConfigurationWorkflow01()
        {
            // ScenarioModel must be assigned before the workflow starts, since every handler
            // dereferences it.
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets ScenarioModel
        /// </summary>
        public WorkflowDataObjects.EthernetWan.InternetThroughEthernetScenarioModel ScenarioModel { get; set; }


        protected void DoFilterMacAddressCondition(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = this.ScenarioModel.EthernetWanConfiguration.DoFilterMac;
        }

        protected void IsDnsServersRequired(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            // The DNS screen appears only for a static WAN IP; otherwise flow jumps to the
            // static-routes check.
            aEventArgs.Result = this.ScenarioModel.EthernetWanConfiguration.IsWanIpStatic;
        }
        
        protected void IsStaticRoutesRequiredCondition(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            // False skips GetStaticRoutesUIState and goes straight to
            // DataCollectingSuccessfulProcess.
            aEventArgs.Result = this.ScenarioModel.IsStaticRoutesRequired;
        }

        protected void IsAuthenticationRequiredCondition(object aSender, System.Workflow.Activities.ConditionalEventArgs aEventArgs)
        {
            // Every access type except FreeAccess leads to the login and password screen.
            aEventArgs.Result = this.ScenarioModel.EthernetWanConfiguration.AccessType != AccessType.FreeAccess;
        }

        protected void SetDataCollectingSuccessful(object aSender, System.EventArgs aEventArgs)
        {
            // Runs just before the transition to FinalStateProcess.
            this.ScenarioModel.IsDataCollectingSuccessful = true;
        }

        protected void InitializeWorkflow(object aSender, System.EventArgs aEventArgs)
        {
            // Keeps the flag false unless DataCollectingSuccessfulProcess is reached.
            this.ScenarioModel.IsDataCollectingSuccessful = false;            
        }
    }
}

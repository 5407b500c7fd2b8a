/*
 * Collects Ethernet WAN settings through a UI-driven state machine whose branch conditions and
 * code steps read and write ScenarioModel. The run starts by clearing IsDataCollectingSuccessful,
 * then may ask for a MAC address and apply it through a routine. It then asks for login and
 * password, static IP and DNS, and static routes, each only when its condition holds. Cancel and
 * error paths go straight to FinalStateProcess.
 */
namespace Ixtanix.IxleLix.Workflows.EthernetWan
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using Domain.WorkflowDataObjects.EthernetWan;
    using Ixtanix.UIDrivenStateMachine;

    public partial class GetEthernetWanNotManualConfigurationWorkflow01
    {
        #region Fields

        #endregion


        #region Properties

        /// <summary>
        /// Must be set before the run starts, because every condition and code step reads or writes
        /// it.
        /// </summary>
        public InternetThroughEthernetScenarioModel ScenarioModel { get; set; }

        public string CallRoutineResult { get; set; }

        #endregion


        #region Methods
        protected void DoFilterMacCondition(object aSender, ConditionalEventArgs aEventArgs)
        {
            // True leads to the MAC address screen and the routine that applies it; false goes
            // straight to the authentication check.
            aEventArgs.Result = this.ScenarioModel.EthernetWanConfiguration.DoFilterMac;
        }

        protected void IsAuthenticationRequiredCondition(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = IsAuthenticationRequired;
        }

        protected void IsWanIpStaticCondition(object aSender, ConditionalEventArgs aEventArgs)
        {
            // True adds the static IP and DNS screens; false goes straight to the static routes
            // check.
            aEventArgs.Result = IsWanIpStatic;
        }

        protected void IsStaticRoutesRequiredCondition(object aSender, ConditionalEventArgs aEventArgs)
        {
            aEventArgs.Result = IsStaticRoutesRequired;
        }

        protected void SetDataCollectingSuccessful(object aSender, EventArgs aEventArgs)
        {
            // Reached only through DataCollectingSuccessfulProcess, so runs that end by Cancel or
            // an error screen leave the flag false.
            this.ScenarioModel.IsDataCollectingSuccessful = true;
        }

        protected void InitializeWorkflow(object aSender, EventArgs aEventArgs)
        {
            // Cleared at the start so the flag reflects only this run's outcome.
            ScenarioModel.IsDataCollectingSuccessful = false;
        }

        private bool IsAuthenticationRequired
        {
            get
            {
                // Every access type other than FreeAccess leads to the login screen.
                return !(this.ScenarioModel.EthernetWanConfiguration.AccessType == Domain.InfoBase.Providers.AccessType.FreeAccess);
            }
        }

        private bool IsWanIpStatic
        {
            get
            {
                return this.ScenarioModel.EthernetWanConfiguration.IsWanIpStatic;
            }
        }

        private bool IsStaticRoutesRequired
        {
            get
            {
                return this.ScenarioModel.IsStaticRoutesRequired;
            }
        }

        public GetEthernetWanNotManualConfigurationWorkflow01()
        {
            InitializeComponent();
        }

        #endregion
    }
}

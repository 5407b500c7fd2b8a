using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Workflows.EthernetWan;
using Ixtanix.IxleLix.Workflows.SetTopBoxMapping;

namespace Ixtanix.IxleLix.Workflows
{
    /// <summary>
    /// Keys are matched case-sensitively with the default string comparer; an unknown, null or
    /// empty key yields null rather than throwing, so callers must check for null.
    /// </summary>
    public sealed class WorkflowRegistry : IWorkflowRegistry
    {
        /// <summary>
        /// Gets the workflow type corresponding to a specific workflow key
        /// </summary>
        /// <param name="aWorkflowKey">The workflow key</param>
        public Type GetWorkflowType(string aWorkflowKey)
        {
            // An empty key is treated like null, since no workflow is registered under it.
            if ((string.IsNullOrEmpty(aWorkflowKey)))
            {
                return null;
            }

            // Checking first avoids the KeyNotFoundException the indexer would throw.
            if (!WorkflowTypes.ContainsKey(aWorkflowKey))
            {
                return null;
            }

            Type vType = WorkflowTypes[aWorkflowKey];
            return vType;
        }

        /// <summary>
        /// Workflow types registry
        /// </summary>
        private Dictionary<string, Type> mWorkflowTypes;

        /// <summary>
        /// Gets the workflow types registry, populating it on first use
        /// </summary>
        private Dictionary<string, Type> WorkflowTypes
        {
            get
            {
                // Lazy initialisation is not thread-safe: two threads reaching this together can
                // each build a dictionary, and one may read it while the other is still populating
                // it.
                if (mWorkflowTypes == null)
                {
                    mWorkflowTypes = new Dictionary<string, Type>();
                    PopulateRegistry(mWorkflowTypes);
                }

                return mWorkflowTypes;
            }
        }

        /// <summary>
        /// Populates the workflow types registry.
        /// </summary>
        /// <param name="aDictionary">The dictionary to populate.</param>
        private void PopulateRegistry(IDictionary<string, Type> aDictionary)
        {
            // Clearing first keeps the method valid if it is called on a dictionary that already
            // holds entries.
            aDictionary.Clear();

            // NOTE: The type of the workflow root must correspond with the workflow key exactly, bacuse it is used to uniquely identify the workflow!
            aDictionary.Add("InternetThroughADSL01", typeof(InternetThroughADSL01));
            // Dictionary.Add throws ArgumentException on a duplicate key, so each key may appear
            // only once here.
            aDictionary.Add("ChangeDevicePassword01", typeof(ChangeDevicePassword01));
            aDictionary.Add("DiagnoseADSL01", typeof(DiagnoseADSL01));
            aDictionary.Add("ApplicationWorkflow", typeof(ApplicationWorkflow));
            aDictionary.Add("WiFiHotSpotConfigurationWorkflow01", typeof(WiFiHotSpotConfigurationWorkflow01));
            aDictionary.Add("HomePlugConfiguration01", typeof(HomePlugConfiguration01));
            aDictionary.Add("SetTopBoxMappingADSL01", typeof(SetTopBoxMappingADSL01));
            aDictionary.Add("PortForwardingADSL01", typeof(PortForwardingADSL01));
            aDictionary.Add("InternetThroughEthernetWan01", typeof(InternetThroughEthernetWan01));
            aDictionary.Add("SetTopBoxMappingEthernetWan01", typeof(SetTopBoxMappingEthernetWan01));
            aDictionary.Add("PortForwardingEthernet01", typeof(PortForwardingEthernet01));
            aDictionary.Add("InternetThroughVDSL01", typeof(InternetThroughVDSL01));
        }
    }
}

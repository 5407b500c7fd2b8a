/*
 * Answers queries about the configuration scenarios of DeviceToConfigure during in-flow
 * configuration. It finds the Wi-Fi, HomePlug and internet scenarios in its scenario list and
 * reports whether the Wi-Fi or HomePlug one has recorded problems. It also maps a scenario to a
 * workflow type through a registry resolved from the StructureMap container.
 */
using System;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.Model.Infos;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.Packaging;
using StructureMap;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects
{
	public class ConfigureInFlowScenarioModel : ConfigurationScenarioModelBase
	{
		private ConfigureInFlowErrorAndInfoMessages mErrorAndInfoMessages;
		public ConfigureInFlowErrorAndInfoMessages ErrorAndInfoMessages
		{
			get { return mErrorAndInfoMessages; }
			private set { mErrorAndInfoMessages = value; }
		}

		public ConfigureInFlowScenarioModel()
			: base()
		{
			ErrorAndInfoMessages = new ConfigureInFlowErrorAndInfoMessages();
		}

		public bool IsWiFiExistsAndUnsecured()
		{
			IConfigurationScenario lWiFiScenario = GetWiFiConfigurationScenario();
			if (lWiFiScenario == null) 
				return false;
			// A missing scenario returns false above. Here any non-empty ConfigurationProblems
			// text gives true, and a null or empty text gives false.
			return !string.IsNullOrEmpty(lWiFiScenario.ConfigurationProblems);
		}

		public bool IsHomePlugExistsAndUnsecured()
		{
			IConfigurationScenario lHomePlugScenario = GetHomePlugConfigurationScenario();
			if (lHomePlugScenario == null) 
				return false;
			return !string.IsNullOrEmpty(lHomePlugScenario.ConfigurationProblems);
		}

		public IConfigurationScenario GetWiFiConfigurationScenario()
		{
			// SingleOrDefault returns null when no scenario matches and throws
			// InvalidOperationException when more than one does.
			return DeviceToConfigure.ConfigurationScenarios.SingleOrDefault(item =>
						item.ConfigurationScenarioType == ConfigurationScenarioType.WiFiHotSpotConfiguration);
		}

		public IConfigurationScenario GetHomePlugConfigurationScenario()
		{
			return DeviceToConfigure.ConfigurationScenarios.SingleOrDefault(item =>
						item.ConfigurationScenarioType == ConfigurationScenarioType.HomePlugConfiguration);
		}

		public IConfigurationScenario GetInternetConfigurationScenario()
		{
			// Any one of the ADSL, Ethernet WAN or VDSL types matches, so a device listing two of
			// them, such as ADSL and VDSL, makes SingleOrDefault throw.
			return DeviceToConfigure.ConfigurationScenarios.SingleOrDefault(item =>
						item.ConfigurationScenarioType == ConfigurationScenarioType.AdslConfiguration ||
                        item.ConfigurationScenarioType == ConfigurationScenarioType.EthernetWanConfiguration ||
						item.ConfigurationScenarioType == ConfigurationScenarioType.VDSLConfiguration);
		}

		public Type GetWorkflowTypeByConfigurationScenario(IConfigurationScenario scenario)
		{
			// The registry is resolved on each call, and the scenario's WorkflowKey is the lookup
			// key.
			IWorkflowRegistry lWorkflowRegistry = ObjectFactory.GetInstance<IWorkflowRegistry>();
			string workflowKey = scenario.WorkflowKey;
			var type = lWorkflowRegistry.GetWorkflowType(workflowKey);
			return type;
		}
	}
}

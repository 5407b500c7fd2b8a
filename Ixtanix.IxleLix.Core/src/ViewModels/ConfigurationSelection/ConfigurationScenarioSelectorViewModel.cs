/*
 * Shows the configuration scenarios of the device held in the shared ApplicationWorkflowData as a
 * selectable list, and turns a choice into a workflow type plus an automatic "NEXT" response. The
 * list is built lazily on the first read of Scenarios, one view model per distinct scenario.
 * Setting SelectedScenario raises the change notification, writes the matching
 * ConfigurationWorkflowType, found through the IWorkflowRegistry from the StructureMap container,
 * and then, for a non-null choice, raises SendResponse. Because NEXT is hidden, picking a scenario
 * is the way forward, and validation reports a message while nothing is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.UIDrivenStateMachine.Services;
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using StructureMap;
using System.Collections.ObjectModel;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    public class ConfigurationScenarioSelectorViewModel : ViewModelBase, IUIResponseSender, IHeaderFormatter
    {
        /// <summary>
        /// Stays null until Scenarios is first read, then is kept, so scenarios added to the device
        /// later do not appear.
        /// </summary>
        private ObservableCollection<ConfigurationScenarioViewModel> mScenarios;
        private ConfigurationScenarioViewModel mSelectedScenario;

        public ConfigurationScenarioSelectorViewModel(ApplicationWorkflowData aApplicationWorkflowData)
        {
            // The workflow data is required because the device lookup, the workflow type and the
            // header all read from it.
            if (aApplicationWorkflowData == null)
            {
                throw new ArgumentNullException("aApplicationWorkflowData");
            }
            ApplicationWorkflowData = aApplicationWorkflowData;
        }

        /// <summary>
        /// Gets the scenarios.
        /// </summary>
        /// <value>The scenarios.</value>
        public ICollection<ConfigurationScenarioViewModel> Scenarios
        {
            get
            {
                if (mScenarios == null)
                {
                    mScenarios = new ObservableCollection<ConfigurationScenarioViewModel>();
                    GetScenarios(mScenarios);
                }
                return mScenarios;
            }
        }

        /// <summary>
        /// Gets or sets the selected scenario.
        /// </summary>
        /// <value>The selected scenario.</value>
        [ViewModelValidationProperty]
        public ConfigurationScenarioViewModel SelectedScenario
        {
            get
            {
                return mSelectedScenario;
            }
            set
            {
                // Only a real change goes on, so assigning the same scenario again sends no second
                // NEXT.
                if (mSelectedScenario != value)
                {
                    mSelectedScenario = value;
                    OnPropertyValueChanged("SelectedScenario");
                    // The workflow type is written before NEXT is sent, so whoever handles the
                    // response already finds the type for the chosen scenario.
                    SetWorkflowType();

                    // Clearing the selection to null resets the workflow type but sends no
                    // response.
                    if (SelectedScenario != null)
                    {
                        UIResponse response = new UIResponse("NEXT");
                        UIResponseEventArgs args = new UIResponseEventArgs(response);
                        SendResponse(this, args);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether the specified command is visible.
        /// </summary>
        /// <param name="aCommand">The command.</param>
        /// <returns>
        /// <c>true</c> if [is command visible] [the specified command]; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsCommandVisible(string aCommand)
        {
            // NEXT is hidden whatever the base says, compared ignoring case, so "next" also gives
            // false; every other command is left to the base class.
            bool result = string.Compare(aCommand, "NEXT", true, CultureInfo.InvariantCulture) != 0 && base.IsCommandVisible(aCommand);
            return result;
        }

        /// <summary>
        /// Gets the localized command text.
        /// </summary>
        protected internal override string GetLocalizedCommandText(string aUICommand)
        {
            // The base text stands for any command other than CANCEL and FINISH, which get their
            // own localized texts.
            string result = base.GetLocalizedCommandText(aUICommand);

            if ("CANCEL".Equals(aUICommand, StringComparison.InvariantCultureIgnoreCase))
            {
                result = Localizable.ChooseDeviceCommandText;
            }
            else if ("FINISH".Equals(aUICommand, StringComparison.InvariantCultureIgnoreCase))
            {
                result = Localizable.UICloseApplication;
            }
            return result;
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            string validationErrors = base.OnValidateProperty(aPropertyName);

            // Only SelectedScenario has a rule here; when it is null the base errors are replaced
            // by the prompt to choose a scenario, otherwise the base result is returned unchanged.
            if (aPropertyName == "SelectedScenario")
            {
                if (SelectedScenario == null)
                {
                    validationErrors = Localizable.UISelectConfigurationScenario;
                    return validationErrors;
                }
            }

            return validationErrors;
        }

        private NetworkDevice DeviceToConfigure
        {
            get
            {
                // Yields null rather than throwing when no workflow data is set, which
                // GetScenarios treats as an empty list.
                var result = ApplicationWorkflowData != null ? ApplicationWorkflowData.DeviceToConfigure : null;
                return result;
            }
        }

        private ApplicationWorkflowData ApplicationWorkflowData { get; set; }

        /// <summary>
        /// Sets the type of the workflow.
        /// </summary>
        private void SetWorkflowType()
        {
            if (SelectedScenario == null)
            {
                // No scenario means no workflow type, so a stale type from an earlier choice is
                // not left behind.
                ApplicationWorkflowData.ConfigurationWorkflowType = null;
            }
            else
            {
                // The registry is resolved from the container on each non-null selection and maps
                // the scenario's WorkflowKey to its workflow type.
                IWorkflowRegistry workflowRegistry = ObjectFactory.GetInstance<IWorkflowRegistry>();
                ApplicationWorkflowData.ConfigurationWorkflowType = workflowRegistry.GetWorkflowType(SelectedScenario.WorkflowKey);
            }
        }

        /// <summary>
        /// Gets the scenarios.
        /// </summary>
        /// <param name="aScenarios">A scenarios.</param>
        private void GetScenarios(ICollection<ConfigurationScenarioViewModel> aScenarios)
        {
            // Emptied first, so the collection holds only this device's scenarios, or none when
            // the device or its scenario list is missing.
            aScenarios.Clear();

            if (DeviceToConfigure == null || DeviceToConfigure.ConfigurationScenarios == null)
            {
                return;
            }

            // The scenarios follow in the device's own order; Distinct shows a scenario listed
            // twice on the device once.
            foreach (IConfigurationScenario lScenario in DeviceToConfigure.ConfigurationScenarios.Distinct())
            {
                ConfigurationScenarioViewModel lViewModel = new ConfigurationScenarioViewModel(lScenario);
                aScenarios.Add(lViewModel);
            }
        }

        #region IUIResponseSender Implementation
        public event EventHandler<UIResponseEventArgs> SendResponse;
        #endregion

        #region IHeaderFormatter Implementation
        public string FormatHeader(string aHeader)
        {
            // The passed header is ignored; the text is built from the device's display name
            // instead.
            string result = string.Format("Настройка {0}", DeviceToConfigure.DisplayName);

            return result;
        }

        public string FormatSubHeader(string aSubHeader)
        {
            // The sub-header is passed through unchanged.
            return aSubHeader;
        }
        #endregion
    }
}

/*
 * Wraps one configuration scenario for display. On every read it resolves a
 * ConfigurationScenarioManager from the StructureMap container and looks up the image, title and
 * description by the scenario's type. Description appends the scenario's problem text when there
 * is any, so it and HasConfigurationProblems both depend on the same ConfigurationProblems value,
 * read live from the wrapped scenario. The scenario is fixed at construction, and nothing in this
 * class raises change notifications when the values it passes through change.
 */
using System;
using System.Windows.Media;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    /// <summary>Configuration scenario view model.</summary>
    public class ConfigurationScenarioViewModel : ViewModelBase
    {
        ////////////////////////////////////////////////////////////////////////////
        // Constructor                                                            //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Initializes new instance of the <see cref="ConfigurationScenarioViewModel"/> class.</summary>
        /// <param name="aConfigurationScenario">Configuration scenario.</param>
        public ConfigurationScenarioViewModel(IConfigurationScenario aConfigurationScenario)
        {
            // Input validation
            if (aConfigurationScenario == null)
            {
                // Rejecting null here lets every getter dereference ConfigurationScenario without
                // its own check.
                throw new ArgumentNullException("aConfigurationScenario");
            }

            // Set member values
            ConfigurationScenario = aConfigurationScenario;
        }

        ////////////////////////////////////////////////////////////////////////////
        // {Image} property                                                       //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets image.</summary>
        /// <value>Image.</value>
        public ImageSource Image
        {
            // Nothing is cached, so each binding read goes back to the container and the manager.
            get
            {
                // The manager is resolved again on every get, so whatever the container hands out
                // at that moment is what supplies the image.
                ConfigurationScenarioManager lManager = StructureMap.ObjectFactory.GetInstance<ConfigurationScenarioManager>();
                // The key is the scenario type, not the scenario instance, so two scenarios of the
                // same type get the same image.
                ImageSource lImage = lManager.GetImage(ConfigurationScenario.ConfigurationScenarioType);
                return lImage;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Title                                                                  //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets title.</summary>
        /// <value>Title.</value>
        public string Title
        {
            get
            {
                ConfigurationScenarioManager lManager = StructureMap.ObjectFactory.GetInstance<ConfigurationScenarioManager>();
                // Like Image, the title depends only on the scenario type.
                string lTitle = lManager.GetTitle(ConfigurationScenario.ConfigurationScenarioType);
                return lTitle;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {Description} property                                                 //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets description.</summary>
        /// <value>The description.</value>
        public string Description
        {
            // When problems exist, the result is the manager's text, a blank line, then the
            // problems: text "X" with problems "Y" gives "X\n\nY". Otherwise the manager's text is
            // returned unchanged.
            get
            {
                // Select description
                ConfigurationScenarioManager lManager = StructureMap.ObjectFactory.GetInstance<ConfigurationScenarioManager>();
                // The problem check below reads ConfigurationProblems again, so the scenario is
                // queried twice per Description read.
                string lDescription = lManager.GetDescription(ConfigurationScenario.ConfigurationScenarioType);

                // Format result value
                lDescription = !HasConfigurationProblems ? lDescription : string.Format("{0}\n\n{1}", lDescription, ConfigurationProblems);

                // Return selection
                return lDescription;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {HasConfigurationProblems} property                                    //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Indicates whether configuration problems exist.</summary>
        public bool HasConfigurationProblems
        {
            get
            {
                // Null and empty both count as no problems, so a scenario reporting "" behaves the
                // same as one reporting null, and Description adds nothing.
                bool lSelection = !string.IsNullOrEmpty(ConfigurationProblems);
                return lSelection;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {ConfigurationProblems} property                                       //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets information about the reason why configuration scenario is not available.</summary>
        /// <value>Configuration problems.</value>
        public string ConfigurationProblems
        {
            // Passed straight through from the scenario on each read with no copy kept, so later
            // changes in the scenario appear on the next read but raise no notification here.
            get
            {
                // Select configuration problems
                string lSelection = ConfigurationScenario.ConfigurationProblems;

                // Return selection
                return lSelection;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Workflow Key                                                           //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets workflow key.</summary>
        /// <value>Workflow key.</value>
        public string WorkflowKey
        {
            // Read from the wrapped scenario on each access, with no caching.
            get { return ConfigurationScenario.WorkflowKey; }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {ConfigurationScenario} property                                       //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets or sets configuration scenario.</summary>
        /// <value>Configuration scenario.</value>
        private IConfigurationScenario ConfigurationScenario { get; set; }
    }
}

/*
 * Configures the StructureMap ObjectFactory from three registries and ignores the StructureMap
 * configuration file. Restart bootstraps on its first call. On later calls it only resets the
 * container's defaults.
 */
using StructureMap;

using Ixtanix.IxleLix.Domain.InfoBase;
using Ixtanix.IxleLix.Domain.Services.Extensions;

namespace Ixtanix.IxleLix.Core.Services
{
    public class Bootstrapper : IBootstrapper
    {
        #region Public Methods and Operators

        /// <summary>
        /// Only Restart sets HasStarted, so a direct Bootstrap call leaves the flag false, and the
        /// next Restart initializes the container again instead of resetting it.
        /// </summary>
        public static void Restart()
        {
            if (HasStarted)
            {
                ObjectFactory.ResetDefaults();
            }
            else
            {
                Bootstrap();
                HasStarted = true;
            }
        }

        public static void Bootstrap()
        {
            new Bootstrapper().BootstrapStructureMap();
        }

        public void BootstrapStructureMap()
        {
            ObjectFactory.Initialize(InitalizeStructureMapContainer);
        }

        #endregion

        #region Methods

        static bool HasStarted { get; set; }

        void InitalizeStructureMapContainer(IInitializationExpression aExpression)
        {
            // Keeps StructureMap from reading its configuration file, so only the registries added
            // below define the container.
            aExpression.IgnoreStructureMapConfig = true;

            LoggerExtensions.WriteVerbose("Initializing StructureMapContainer");

            LoggerExtensions.WriteVerbose("Adding ViewModelRegistry");
            aExpression.AddRegistry<ViewModelRegistry>();
            LoggerExtensions.WriteVerbose("Adding ApplicationServicesRegistry");
            aExpression.AddRegistry<ApplicationServicesRegistry>();

            LoggerExtensions.WriteVerbose("Adding RepositoriesRegistry");
            aExpression.AddRegistry<RepositoriesRegistry>();

            LoggerExtensions.WriteVerbose("StructureMapContainer Initialization completed");
          
        }

        #endregion
        }
    }

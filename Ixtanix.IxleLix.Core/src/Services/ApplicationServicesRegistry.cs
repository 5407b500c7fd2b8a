/*
 * Configures the StructureMap container with the application's shared services. Each registration
 * either binds a requested type to one object built here in the constructor, or lets the container
 * build a concrete type once and reuse it. Several objects are bound under more than one requested
 * type, so those types resolve to the same object and share its state. Folder paths come from the
 * common application data folder and from the process's current directory. The update settings are
 * built once and handed to every service that needs them.
 */
using System;
using System.IO;
using Ixtanix.IxleLix.Core.Extensions;
using Ixtanix.IxleLix.Resources;
using Ixtanix.IxleLix.Core.ViewModels;
using Ixtanix.IxleLix.Core.Windows;
using Ixtanix.IxleLix.Domain.InfoBase.DeviceCache.XmlFile;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.Services.FirmwareUpdating;
using Ixtanix.IxleLix.Domain.Services.Statistics;
using Ixtanix.IxleLix.Domain.Services.Updating;
using Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer;
using StructureMap.Configuration.DSL;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
using Ixtanix.IxleLix.Workflows;
using Ixtanix.UIDrivenStateMachine.Services;
using System.Workflow.Runtime;
using Ixtanix.IxleLix.Domain.DeviceResolve;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Класс регистрации общих сервисов приложения.
    /// </summary>
    public class ApplicationServicesRegistry : Registry
    {
        /// <summary>
        /// The objects given through IsThis are created as soon as this registry is constructed.
        /// Types marked AsSingletons are built by the container on first request.
        /// </summary>
        public ApplicationServicesRegistry()
        {
            // Базовая регистрация
            var workflowRuntime = new WorkflowRuntime();
            ForRequestedType<WorkflowRuntime>()
                .TheDefault.IsThis(workflowRuntime);
            var workflowInstanceManager = new WorkflowInstanceManager();
            // One WorkflowInstanceManager serves both this interface and
            // IWorkflowCompletedNotifier, so completion notifications come from the same object
            // that manages the workflow instances.
            ForRequestedType<IWorkflowInstanceManager>()
                .TheDefault.IsThis(workflowInstanceManager);
            ForRequestedType<IWorkflowCompletedNotifier>()
                .TheDefault.IsThis(workflowInstanceManager);
            ForRequestedType<IUIService>()
                .TheDefaultIsConcreteType<UIService>().AsSingletons();
            // Регистрация главного окна
            ForRequestedType<MainWindow>()
            .AsSingletons();
            // Регистрация приложения
            ForRequestedType<IxleLixApplication>()
            .AsSingletons();
            // Регистрация сервиса обработки задач состояний из исполняемых процедур (Workflow)
            var stateRoutinesService = new StateRoutineService();
            // The request interface, the response interface and the concrete StateRoutineService
            // type all resolve to this single object, so code using any of the three reaches the
            // same instance.
            ForRequestedType<IStateRoutineRequestService>()
              .TheDefault.IsThis(stateRoutinesService);
            ForRequestedType<IStateRoutineResponseService>()
              .TheDefault.IsThis(stateRoutinesService);
            ForRequestedType<StateRoutineService>()
              .TheDefault.IsThis(stateRoutinesService);
            ForRequestedType<IViewHostManager>()
                .TheDefaultIsConcreteType<ViewHostManager>().AsSingletons();

            // Регистрация каталогов кэша
            // Общий каталог приложения
            var publicDataStorageDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Properties.Settings.Default.AppDataStorageDirName);
            // The path is stored in ObjectStorage under the key PUBLIC_CACHE_DIR, and the DAK
            // cache folder below is built inside it.
            ObjectStorage.PutObject(publicDataStorageDir, "PUBLIC_CACHE_DIR");
            // Кэш DAK
            string cacheDir = Path.Combine(publicDataStorageDir, Properties.Settings.Default.DAKCacheDirName);
            ForRequestedType<DAKsCache>()
              .TheDefault.IsThis(new DAKsCache(cacheDir));

            // Выборка сценария установки (Configuration Scenario)
            ForRequestedType<ConfigurationScenarioManager>()
                .TheDefault.IsThis(new ConfigurationScenarioManager());


            ForRequestedType<IWorkflowRegistry>()
              .TheDefaultIsConcreteType<WorkflowRegistry>().AsSingletons();
            // new Uri throws UriFormatException while the registry is being built if the
            // StatisticsURL setting is not a valid absolute URI. The same applies to the two
            // update URLs.
            ForRequestedType<StatisticsService>()
              .TheDefault.IsThis(new StatisticsService(new Uri(Properties.Settings.Default.StatisticsURL)));

            // Уведомление о смене языка
            ForRequestedType<ILocalizerNotifier>().TheDefaultIsConcreteType<NamedPipeLocalizerNotifier>().AsSingletons();

            // This one settings object is registered, passed to UpdateService and supplies the
            // firmware folder, so all three use the same folder and URL values.
            var updateServiceSettings = GetUpdateServiceSettings();

            ForRequestedType<UpdateServiceSettings>()
              .TheDefault.IsThis(updateServiceSettings);
            ForRequestedType<ISoftwareComponentsVersionRepository>()
              .TheDefaultIsConcreteType<UpdateServerSoftwareComponentsVersionRepository>().AsSingletons();
            var updateService = new UpdateService(updateServiceSettings);
            ForRequestedType<UpdateService>()
              .TheDefault.IsThis(updateService);
            ForRequestedType<IHelpManager>()
              .TheDefault.IsThis(new XmlMapFileHelpManager());
            var firmwareVersionFilesManager = new FirmwareVersionFilesManager(updateServiceSettings.FirmwaresInstallFolder);
            ForRequestedType<FirmwareVersionFilesManager>()
              .TheDefault.IsThis(firmwareVersionFilesManager);

            ForRequestedType<IDeviceConfigurationInspectorFactory>()
              .TheDefaultIsConcreteType<DeviceConfigurationInspectorFactory>().AsSingletons();
            ForRequestedType<ConfigurationSelectorModel>()
              .TheDefaultIsConcreteType<ConfigurationSelectorModel>().AsSingletons();
        }

        /// <summary>
        /// Every update path is derived from the current directory at the moment the registry is
        /// built. For a working directory W it gives W\Downloads, W\Firmwares and
        /// W\Firmwares\NF2Versions.xml, so changing the current directory beforehand moves all
        /// three.
        /// </summary>
        private UpdateServiceSettings GetUpdateServiceSettings()
        {
            var updatesDir = Environment.CurrentDirectory;

            var updateServiceSettings = new UpdateServiceSettings
            {
                DownloadFolder = Path.Combine(updatesDir, "Downloads"),
                FirmwaresInstallFolder = Path.Combine(updatesDir, "Firmwares"),
                DownloadServerProductDownloadsUrl = new Uri(Properties.Settings.Default.DownloadServerProductDownloadsUrl),
                UpdateCheckServiceUrl = new Uri(Properties.Settings.Default.UpdateCheckServiceUrl),
                CachedUpdateServeDataFilePath = Path.Combine(Path.Combine(updatesDir, "Firmwares"), "NF2Versions.xml")
            };
            return updateServiceSettings;
        }
    }
}

-- Tables of the SupportedDevicesEntities database (SQLite); the program ships it with no rows.
CREATE TABLE [SupportedDevices] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [ActualIxleLixVersionId] uniqueidentifier NULL,
  [FK_SupportedDevice_BackPanelImageFileId] uniqueidentifier NULL,
  [FK_SupportedDevice_ImageFileId] uniqueidentifier NULL,
  [FK_SupportedDevice_ResourceStringDescription] uniqueidentifier NULL,
  [FK_SupportedDevice_ResourceStringOfficialName] uniqueidentifier NULL
);
CREATE TABLE [AdslPartAnnexTypes] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [AnnexTypeId] int NOT NULL,
  [FK_AdslPartAnnexType_AdslPart] uniqueidentifier NULL
);
CREATE TABLE [AdslPartModulationTypes] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [ModulationTypeId] int NOT NULL,
  [FK_AdslPartModulationType_AdslPart] uniqueidentifier NULL
);
CREATE TABLE [BasePartConnectionTypes] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [ConnectionTypeId] int NOT NULL,
  [FK_BasePartConnectionType_BasePart] uniqueidentifier NULL
);
CREATE TABLE [ConfigurationScenarios] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [WorkflowKey] nvarchar NOT NULL,
  [ConfigurationScenarioTypeId] int NOT NULL,
  [FK_ConfigurationScenario_Firmware] uniqueidentifier NULL
);
CREATE TABLE [DeviceParts] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Discriminator] nvarchar NOT NULL,
  [FK_DevicePart_Firmware] uniqueidentifier NULL
);
CREATE TABLE [DevicePartParameters] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [Value] nvarchar NULL,
  [FK_DevicePartParameter_DevicePart] uniqueidentifier NULL
);
CREATE TABLE [DevicePorts] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [MappingPortId] nvarchar NOT NULL,
  [DevicePortTypeId] int NOT NULL,
  [OnBoxTitle] nvarchar NOT NULL,
  [OnBackPanelPathData] nvarchar NULL,
  [FK_DevicePort_SupportedDevice] uniqueidentifier NULL
);
CREATE TABLE [Files] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Data] blob NULL,
  [Name] nvarchar NULL
);
CREATE TABLE [Firmwares] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [CommandFactoryId] uniqueidentifier NOT NULL,
  [Name] nvarchar NOT NULL,
  [FK_Firmware_SupportedDevice] uniqueidentifier NULL
);
CREATE TABLE [FirmwareVersions] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [FK_FirmwareVersion_Firmware] uniqueidentifier NULL
);
CREATE TABLE [PortMappings] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [PortGroup] nvarchar NOT NULL,
  [PortGroupSubIndex] int NULL,
  [DisallowUserMapping] bit NOT NULL,
  [FK_PortMapping_AdslPart] uniqueidentifier NULL,
  [FK_PortMapping_DevicePort] uniqueidentifier NULL
);
CREATE TABLE [ProductModels] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [FK_ProductModel_SupportedDevice] uniqueidentifier NULL
);
CREATE TABLE [ResourceStrings] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY
);
CREATE TABLE [ResourceStringEntries] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Culture] nvarchar NOT NULL,
  [String] nvarchar NOT NULL,
  [FK_ResourceStringEntry_ResourceString] uniqueidentifier NULL
);
CREATE TABLE [UnsupportedFirmwareUpdates] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [FromVersion] nvarchar NOT NULL,
  [ToVersion] nvarchar NOT NULL,
  [FK_UnsupportedFirmwareUpdate_SupportedDevice] uniqueidentifier NULL
);
CREATE TABLE [WanBridges] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [FK_WanBridge_EthernetWanPart] uniqueidentifier NULL
);
CREATE TABLE [WanBridgeDevicePorts] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [FK_WanBridgeDevicePort_DevicePort] uniqueidentifier NULL,
  [FK_WanBridgeDevicePort_WanBridge] uniqueidentifier NULL
);
CREATE TABLE [WiFiPartHotSpotModes] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [HotSpotModeId] int NOT NULL,
  [FK_WiFiPartHotSpotMode_WiFiPart] uniqueidentifier NULL
);

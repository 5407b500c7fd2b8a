-- Tables of the ProvidersEntities database (SQLite); the program ships it with no rows.
CREATE TABLE [Areas] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [AreaTypeId] int NOT NULL,
  [FK_Area_Area] uniqueidentifier NULL,
  [FK_Area_ResourceString] uniqueidentifier NULL
);
CREATE TABLE [BaseProviders] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [FK_BaseProvider_Logo] uniqueidentifier NULL
);
CREATE TABLE [Configs] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [SipServerAddress] nvarchar NULL,
  [SipServerPort] int NULL,
  [StunServerAddress] nvarchar NULL,
  [StunServerPort] int NULL,
  [RegServerAddress] nvarchar NULL,
  [RegServerPort] int NULL,
  [ProxyServerAddress] nvarchar NULL,
  [ProxyServerPort] int NULL,
  [DefaultDomain] nvarchar NULL,
  [ConnectionCheckingAddress] nvarchar NULL,
  [IsWanIpStatic] bit NULL,
  [ModulationTypeId] int NULL,
  [AuthenticationUrl] nvarchar NULL,
  [AuthenticationProtocolId] int NULL,
  [EncryptionProtocolId] int NULL,
  [AuthenticationServer] nvarchar NULL,
  [AccessTypeId] int NULL,
  [DoFilterMac] bit NULL,
  [IsPhysicalWanDhcpPresent] bit NULL,
  [NTP1] nvarchar NULL,
  [NTP2] nvarchar NULL,
  [OPTION43] nvarchar NULL,
  [Discriminator] nvarchar NOT NULL,
  [FK_Config_Tariff] uniqueidentifier NULL
);
CREATE TABLE [DnsServers] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [IpAddress] nvarchar NOT NULL,
  [FK_DnsServer_WanConfig] uniqueidentifier NULL
);
CREATE TABLE [Logos] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [ImageData] blob NOT NULL,
  [Name] nvarchar NULL
);
CREATE TABLE [Providers] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [WebPageUrl] nvarchar NULL,
  [SupportPhones] nvarchar NULL,
  [Comment] nvarchar NULL,
  [RedirectPageUrl] nvarchar NULL,
  [IsRedirectPageEnabled] bit NOT NULL,
  [FK_Provider_Area] uniqueidentifier NULL,
  [FK_Provider_ProviderBase] uniqueidentifier NULL,
  [LogoProvider] uniqueidentifier NULL
);
CREATE TABLE [Pvc] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [ServiceName] nvarchar NOT NULL,
  [ServiceTypeId] int NOT NULL,
  [RoutingModeId] int NOT NULL,
  [EncapsulationTypeId] int NOT NULL,
  [MultiplexTypeId] int NOT NULL,
  [Vpi] int NOT NULL,
  [Vci] int NOT NULL,
  [CanUserOverrideVpiVci] bit NOT NULL,
  [NatModeId] int NOT NULL,
  [DoGetLanIPFromLocalDhcpServer] bit NOT NULL,
  [Name] nvarchar NOT NULL,
  [FK_Pvc_AdslConfig] uniqueidentifier NULL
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
CREATE TABLE [StaticRoutes] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [IpAddress] nvarchar NOT NULL,
  [IpAddressMask] tinyint NOT NULL,
  [OrderIndex] tinyint NOT NULL,
  [FK_StaticRoute_WanConfig] uniqueidentifier NULL
);
CREATE TABLE [Tariffs] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [FK_Tariff_Provider] uniqueidentifier NULL,
  [LogoTariff] uniqueidentifier NULL
);
CREATE TABLE [WiFiConfigSsids] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Ssid] nvarchar NOT NULL,
  [FK_WiFiConfigSsid_WiFiConfig] uniqueidentifier NULL
);

-- Tables of the DeviceCacheInfoBaseEntities database (SQLite); the program ships it with no rows.
CREATE TABLE [KnownDevices] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [MacAddress] nvarchar NULL,
  [ProductModel] nvarchar NULL,
  [FirmwareVersion] nvarchar NULL,
  [LastKnownIPAddress] nvarchar NULL,
  [NetworkInterfaceId] nvarchar NULL,
  [ResolvingResultId] int NOT NULL,
  [Login] nvarchar NULL,
  [Password] nvarchar NULL
);

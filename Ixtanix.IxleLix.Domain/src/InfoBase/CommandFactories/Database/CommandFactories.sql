-- Tables of the CommandFactoriesEntities database (SQLite); the program ships it with no rows.
CREATE TABLE [Commands] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [FK_Command_CommandFactory] uniqueidentifier NULL
);
CREATE TABLE [CommandFactories] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [Description] nvarchar NULL
);
CREATE TABLE [CommandLines] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Line] nvarchar NOT NULL,
  [Timeout] int NULL,
  [OrderIndex] int NOT NULL,
  [WaitString] nvarchar NULL,
  [FK_CommandLine_Command] uniqueidentifier NULL
);
CREATE TABLE [CommandVariables] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [HasSensitiveValue] bit NOT NULL,
  [FK_CommandVariable_Command] uniqueidentifier NULL,
  [FK_CommandVariable_InputConverter] uniqueidentifier NULL,
  [FK_CommandVariable_OutputConverter] uniqueidentifier NULL,
  [FK_CommandVariable_VariableType] uniqueidentifier NULL
);
CREATE TABLE [Constants] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [Value] nvarchar NOT NULL,
  [FK_Constant_CommandFactory] uniqueidentifier NULL
);
CREATE TABLE [Converters] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [IsPartial] bit NULL,
  [Discriminator] nvarchar NOT NULL,
  [FK_Converter_CommandFactory] uniqueidentifier NULL
);
CREATE TABLE [EnumerationConstants] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Enumeration] nvarchar NOT NULL,
  [FK_EnumerationConstant_EnumerationType] uniqueidentifier NULL
);
CREATE TABLE [ValueConverterItems] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [FromValue] nvarchar NOT NULL,
  [ToValue] nvarchar NOT NULL,
  [FK_ValueConverterItem_ValueConverter] uniqueidentifier NULL
);
CREATE TABLE [ValueExtractors] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Regex] nvarchar NOT NULL,
  [FK_ValueExtractor_CommandLine] uniqueidentifier NULL
);
CREATE TABLE [VariableTypes] (
  [Id] uniqueidentifier NOT NULL PRIMARY KEY,
  [Name] nvarchar NOT NULL,
  [Discriminator] nvarchar NOT NULL,
  [FK_VariableType_CommandFactory] uniqueidentifier NULL
);

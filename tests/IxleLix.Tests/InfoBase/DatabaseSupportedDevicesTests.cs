/*
 * Builds two SQLite databases and checks how NetworkDevice.LoadDeviceInfo joins them. The command
 * database holds factory F2: a constant, an enumeration type, a value converter and one command
 * with one line, an extractor and two variables. The devices database holds device R1 with model
 * R-1000 and two firmwares. F1 has version V1.00 and two scenarios; F2 has version V2.00, an ADSL
 * scenario and an ADSL part. Both database repositories are injected into the global ObjectFactory
 * before LoadDeviceInfo runs, which is why the class is in the "ObjectFactory" collection. The
 * test then runs the loaded command against a fake telnet client, and finally checks the fallback
 * for an unknown firmware version.
 */
using System;
using System.Globalization;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.Database;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database;
using Ixtanix.IxleLix.Domain.Model;
using IxleLix.Tests.TestDoubles;
using StructureMap;
using Xunit;

namespace IxleLix.Tests.InfoBase
{
    [Collection("ObjectFactory")]
    public class DatabaseSupportedDevicesTests
    {
        [DatabaseFact]
        public void LoadDeviceInfo_FindsTheModelAndFirmwareAndGivesACommandFactoryWhoseCommandRuns()
        {
            var lCommands = new TestDatabase("CommandFactories");
            // The factory's Id is stored below as F2's CommandFactoryId, which is the only link
            // between the two databases.
            Guid lFactory = lCommands.Insert("CommandFactories", "Name", "F2");
            lCommands.Insert("Constants", "Name, Value, FK_Constant_CommandFactory", "REGEX_NAT_RULES_PARSER", "^nat (?<x>.*)$", lFactory);
            // An enumeration type whose one constant is "up". The STATE variable below takes it as
            // its type.
            Guid lStates = lCommands.Insert("VariableTypes", "Name, Discriminator, FK_VariableType_CommandFactory", "States", "EnumerationType", lFactory);
            lCommands.Insert("EnumerationConstants", "Enumeration, FK_EnumerationConstant_EnumerationType", "up", lStates);
            // A value converter that maps "LAN1" to "1". It becomes PORT's input converter.
            Guid lPorts = lCommands.Insert("Converters", "Name, IsPartial, Discriminator, FK_Converter_CommandFactory", "Ports", false, "ValueConverter", lFactory);
            lCommands.Insert("ValueConverterItems", "FromValue, ToValue, FK_ValueConverterItem_ValueConverter", "LAN1", "1", lPorts);
            Guid lCommand = lCommands.Insert("Commands", "Name, FK_Command_CommandFactory", "GET_PORT_STATE", lFactory);
            // The single line of the command, with OrderIndex 0. {PORT} is filled from the PORT
            // variable.
            Guid lLine = lCommands.Insert("CommandLines", "Line, OrderIndex, FK_CommandLine_Command", "port show {PORT}", 0, lCommand);
            // The named group STATE has the same name as the output variable that receives the
            // matched text.
            lCommands.Insert("ValueExtractors", "Regex, FK_ValueExtractor_CommandLine", @"state: (?<STATE>\w+)", lLine);
            // PORT gets the input converter and STATE gets the enumeration type; these are two
            // different foreign keys.
            lCommands.Insert("CommandVariables", "Name, HasSensitiveValue, FK_CommandVariable_Command, FK_CommandVariable_InputConverter", "PORT", false, lCommand, lPorts);
            lCommands.Insert("CommandVariables", "Name, HasSensitiveValue, FK_CommandVariable_Command, FK_CommandVariable_VariableType", "STATE", false, lCommand, lStates);

            var lDevices = new TestDatabase("SupportedDevices");
            Guid lName = lDevices.Insert("ResourceStrings", "");
            // The entry uses the current UI culture's two-letter code, so the DisplayName lookup
            // finds it on any machine.
            lDevices.Insert("ResourceStringEntries", "Culture, String, FK_ResourceStringEntry_ResourceString",
                CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, "Router One", lName);
            // One resource string serves as both the official name and the description.
            Guid lDevice = lDevices.Insert("SupportedDevices", "Name, FK_SupportedDevice_ResourceStringOfficialName, FK_SupportedDevice_ResourceStringDescription", "R1", lName, lName);
            lDevices.Insert("ProductModels", "Name, FK_ProductModel_SupportedDevice", "R-1000", lDevice);
            // F1's CommandFactoryId is a new GUID that matches no factory. F1 is only reached by
            // the fallback at the end.
            Guid lOldFirmware = lDevices.Insert("Firmwares", "Name, CommandFactoryId, FK_Firmware_SupportedDevice", "F1", Guid.NewGuid(), lDevice);
            lDevices.Insert("FirmwareVersions", "Name, FK_FirmwareVersion_Firmware", "V1.00", lOldFirmware);
            // F1 gets two scenarios against F2's one, which decides the fallback at the end.
            lDevices.Insert("ConfigurationScenarios", "WorkflowKey, ConfigurationScenarioTypeId, FK_ConfigurationScenario_Firmware", "Password", (int)ConfigurationScenarioType.PasswordChange, lOldFirmware);
            lDevices.Insert("ConfigurationScenarios", "WorkflowKey, ConfigurationScenarioTypeId, FK_ConfigurationScenario_Firmware", "Diagnose", (int)ConfigurationScenarioType.Diagnose, lOldFirmware);
            Guid lFirmware = lDevices.Insert("Firmwares", "Name, CommandFactoryId, FK_Firmware_SupportedDevice", "F2", lFactory, lDevice);
            lDevices.Insert("FirmwareVersions", "Name, FK_FirmwareVersion_Firmware", "V2.00", lFirmware);
            lDevices.Insert("ConfigurationScenarios", "WorkflowKey, ConfigurationScenarioTypeId, FK_ConfigurationScenario_Firmware", "Adsl", (int)ConfigurationScenarioType.AdslConfiguration, lFirmware);
            lDevices.Insert("DeviceParts", "Discriminator, FK_DevicePart_Firmware", "AdslPart", lFirmware);

            // Both repositories are put into the global container before LoadDeviceInfo is called.
            ObjectFactory.Inject<ISupportedDevicesRepository>(new DatabaseSupportedDevicesRepository(
                new SupportedDevicesEntities(lDevices.ConnectionString("SupportedDevicesEntities"))));
            ObjectFactory.Inject<ICommandFactoriesRepository>(new DatabaseCommandFactoriesRepository(
                new CommandFactoriesEntities(lCommands.ConnectionString("CommandFactoriesEntities"))));
            // The model and version match the R-1000 and V2.00 rows, so F2 is expected.
            var lNetworkDevice = new NetworkDevice { ProductModel = "R-1000", FirmwareVersion = "V2.00" };
            lNetworkDevice.LoadDeviceInfo();

            Assert.Equal("Router One", lNetworkDevice.DisplayName);
            Assert.Equal("F2", lNetworkDevice.FirmwareInfo.Name);
            // Only F2's ADSL scenario is listed, none of F1's.
            Assert.Equal(ConfigurationScenarioType.AdslConfiguration, Assert.Single(lNetworkDevice.ConfigurationScenarios).ConfigurationScenarioType);
            Assert.NotNull(lNetworkDevice.FirmwareInfo.GetDevicePart<IAdslPart>());
            Assert.Equal("^nat (?<x>.*)$", lNetworkDevice.CommandFactory.Constants["REGEX_NAT_RULES_PARSER"]);

            // The fake answers "state: up" to every line it is sent.
            var lTelnetClient = new FakeTelnetClient { Reply = aLine => "state: up" };
            // CreateCommand's result is cast to ITelnetCommand so that it can be given the telnet
            // client.
            var lTelnetCommand = (ITelnetCommand)lNetworkDevice.CommandFactory.CreateCommand("GET_PORT_STATE");
            lTelnetCommand.TelnetClient = lTelnetClient;
            lTelnetCommand["PORT"] = "LAN1";
            lTelnetCommand.Execute();
            // The PORT value "LAN1" went through the Ports converter before it was put into the
            // line, so "port show 1" was sent.
            Assert.Equal(new[] { "port show 1" }, lTelnetClient.Sent);
            // The extractor's STATE group took "up" from the reply and stored it in the STATE
            // variable.
            Assert.Equal("up", lTelnetCommand["STATE"]);

            // An unknown version falls back to the firmware with the most scenarios.
            lNetworkDevice.FirmwareVersion = "V9.99";
            // LoadDeviceInfo is called again on the same device, this time with a version that
            // matches neither firmware.
            lNetworkDevice.LoadDeviceInfo();
            // F1 has two scenarios against F2's one, so the fallback picks F1.
            Assert.Equal("F1", lNetworkDevice.FirmwareInfo.Name);
        }
    }
}

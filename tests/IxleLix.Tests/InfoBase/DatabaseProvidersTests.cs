/*
 * Tests ProvidersRepository against a new SQLite database that TestDatabase builds and the test
 * fills with its own rows. The first test builds a small tree: a country, its regions, providers
 * and tariffs whose Configs rows carry config discriminators. It then checks that countries,
 * regions, providers and tariffs are returned only where a tariff below them has a config of the
 * requested type. The second test checks that logos loaded through the repository's Logos set are
 * reached through a provider and through its tariff.
 */
using System;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.InfoBase.Providers.Database;
using Xunit;

namespace IxleLix.Tests.InfoBase
{
    public class DatabaseProvidersTests
    {
        [DatabaseFact]
        public void CountriesRegionsProvidersAndTariffs_AreThoseWithAConfigOfTheType()
        {
            var lDatabase = new TestDatabase("Providers");
            // Each area's name is stored as a ResourceStrings row with one "en" entry. The parent
            // is typed object so that top-level areas can pass DBNull.Value.
            Func<string, AreaType, object, Guid> lArea = (aName, aType, aParent) =>
            {
                Guid lNames = lDatabase.Insert("ResourceStrings", "");
                lDatabase.Insert("ResourceStringEntries", "Culture, String, FK_ResourceStringEntry_ResourceString", "en", aName, lNames);
                return lDatabase.Insert("Areas", "AreaTypeId, FK_Area_Area, FK_Area_ResourceString", (int)aType, aParent, lNames);
            };
            // Inserts the tariff and then one Configs row for each discriminator given, all linked
            // to the tariff's Id.
            Func<string, object, string[], Guid> lTariff = (aName, aProvider, aConfigs) =>
            {
                Guid lId = lDatabase.Insert("Tariffs", "Name, FK_Tariff_Provider", aName, aProvider);
                foreach (string lConfig in aConfigs)
                    lDatabase.Insert("Configs", "Discriminator, FK_Config_Tariff", lConfig, lId);
                return lId;
            };
            Guid lCountry = lArea("Land", AreaType.Country, DBNull.Value);
            Guid lNorth = lArea("North", AreaType.Region, lCountry);
            Guid lSouth = lArea("South", AreaType.Region, lCountry);
            // "Elsewhere" has no providers, so no config type should ever return it.
            lArea("Elsewhere", AreaType.Country, DBNull.Value);
            Guid lNet = lDatabase.Insert("Providers", "Name, IsRedirectPageEnabled, FK_Provider_Area", "Net", false, lNorth);
            lTariff("Adsl and VDSL", lNet, new[] { "AdslConfig", "VdslConfig" });
            lTariff("Fibre", lNet, new[] { "EthernetConfig" });
            // A second provider in South whose only tariff is Ethernet. This makes the region
            // lists differ by config type.
            lTariff("Fibre South", lDatabase.Insert("Providers", "Name, IsRedirectPageEnabled, FK_Provider_Area", "Link", false, lSouth), new[] { "EthernetConfig" });

            var lRepository = new ProvidersRepository(new ProvidersEntities(lDatabase.ConnectionString("ProvidersEntities")));

            // Only North reaches an ADSL config, through Net's "Adsl and VDSL" tariff, so Land is
            // the single country and Elsewhere is left out.
            IArea lLand = Assert.Single(lRepository.GetCountries(ConfigType.Adsl));
            Assert.Equal("Land", lLand.Name);
            // South has only an Ethernet tariff, so ADSL gives just North. Ethernet gives both
            // regions, and the test expects them in the order North, South.
            Assert.Equal(new[] { "North" }, lRepository.GetRegions(lLand, ConfigType.Adsl).Select(a => a.Name));
            Assert.Equal(new[] { "North", "South" }, lRepository.GetRegions(lLand, ConfigType.EthernetWan).Select(a => a.Name));
            // No tariff has a WiFi config, so the result is empty instead of an error.
            Assert.Empty(lRepository.GetCountries(ConfigType.WiFi));
            // With ConfigType.Unknown the test takes the first region and treats it as North.
            IArea lNorthArea = lRepository.GetRegions(lLand, ConfigType.Unknown).First();
            // Net's combined tariff carries VdslConfig, so the VDSL filter finds Net in North.
            IProvider lProvider = Assert.Single(lRepository.GetProviders(lNorthArea, ConfigType.VDSL));
            Assert.Equal("Net", lProvider.Name);
            // Each tariff comes back only for its own config: the combined tariff for ADSL and
            // "Fibre" for Ethernet.
            Assert.Equal(new[] { "Adsl and VDSL" }, lRepository.GetTariffs(lProvider, ConfigType.Adsl).Select(t => t.Name));
            Assert.Equal(new[] { "Fibre" }, lRepository.GetTariffs(lProvider, ConfigType.EthernetWan).Select(t => t.Name));
        }

        [DatabaseFact]
        public void TheLogosLoadedForTheSelectorsReachTheirProvidersAndTariffs()
        {
            var lDatabase = new TestDatabase("Providers");
            // One logo row with a few bytes of image data. Both the provider and the tariff below
            // refer to it.
            Guid lLogo = lDatabase.Insert("Logos", "ImageData, Name", new byte[] { 71, 73, 70 }, "net.gif");
            Guid lNames = lDatabase.Insert("ResourceStrings", "");
            lDatabase.Insert("ResourceStringEntries", "Culture, String, FK_ResourceStringEntry_ResourceString", "en", "North", lNames);
            // The region has no parent and is the only area, so Areas.Single() below finds it.
            Guid lRegion = lDatabase.Insert("Areas", "AreaTypeId, FK_Area_ResourceString", (int)AreaType.Region, lNames);
            Guid lNet = lDatabase.Insert("Providers", "Name, IsRedirectPageEnabled, FK_Provider_Area, LogoProvider", "Net", false, lRegion, lLogo);
            Guid lTariff = lDatabase.Insert("Tariffs", "Name, FK_Tariff_Provider, LogoTariff", "Fibre", lNet, lLogo);
            lDatabase.Insert("Configs", "Discriminator, FK_Config_Tariff", "EthernetConfig", lTariff);
            var lRepository = new ProvidersRepository(new ProvidersEntities(lDatabase.ConnectionString("ProvidersEntities")));

            // As ConfigurationSelectorViewModel does before it builds the provider and tariff selectors.
            lRepository.Logos.ToList();

            // The provider and tariff are read after the Logos set has been loaded.
            IProvider lProvider = Assert.Single(lRepository.GetProviders(lRepository.Areas.Single(), ConfigType.EthernetWan));
            Assert.Equal("net.gif", lProvider.Logo.Name);
            // The same bytes come back through the tariff's logo as were stored in the Logos row.
            Assert.Equal(new byte[] { 71, 73, 70 }, Assert.Single(lRepository.GetTariffs(lProvider, ConfigType.EthernetWan)).Logo.ImageData);
        }
    }
}

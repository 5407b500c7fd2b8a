using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
using Ixtanix.IxleLix.Resources;
using StructureMap;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    /// <summary>
    /// Page for choosing the provider's configuration: country, region, provider and tariff from
    /// the providers database, or manual configuration instead. Every choice is kept in the
    /// ConfigurationSelectorModel, which the workflow reads afterwards.
    /// </summary>
    public class ConfigurationSelectorViewModel : ViewModelBase
    {
        private ConfigurationItemSelectorViewModel<IArea> mRegionSelector;
        private ConfigurationItemSelectorViewModel<IProvider> mProviderSelector;
        private ConfigurationItemSelectorViewModel<ITariff> mTariffSelector;

        public ConfigurationSelectorViewModel(ConfigurationSelectorModel aConfigurationSelectorModel)
        {
            if (aConfigurationSelectorModel == null)
            {
                throw new ArgumentNullException("aConfigurationSelectorModel");
            }

            Model = aConfigurationSelectorModel;
            // The logo rows are loaded into the context once, so that the providers and tariffs
            // that the selectors read find their logos.
            ProvidersRepository.Logos.ToList();
            // The lower levels start from the choices already in the model (when the user comes
            // back to this page), the country list loads on its own.
            mRegionSelector = CreateRegionSelector();
            mProviderSelector = CreateProviderSelector();
            mTariffSelector = CreateTariffSelector();
            CountrySelector = new CountrySelectorViewModel(Model);
            Logo = new ConfigurationSelectorLogoViewModel(this);
            Model.PropertyChanged += OnModelPropertyChanged;
        }

        public CountrySelectorViewModel CountrySelector { get; private set; }

        /// <summary>
        /// Replaced with a new selector whenever the country changes; likewise the provider
        /// selector follows the region and the tariff selector follows the provider.
        /// </summary>
        public ConfigurationItemSelectorViewModel<IArea> RegionSelector
        {
            get { return mRegionSelector; }
            private set
            {
                mRegionSelector = value;
                OnPropertyValueChanged("RegionSelector");
            }
        }

        public ConfigurationItemSelectorViewModel<IProvider> ProviderSelector
        {
            get { return mProviderSelector; }
            private set
            {
                mProviderSelector = value;
                OnPropertyValueChanged("ProviderSelector");
            }
        }

        public ConfigurationItemSelectorViewModel<ITariff> TariffSelector
        {
            get { return mTariffSelector; }
            private set
            {
                mTariffSelector = value;
                OnPropertyValueChanged("TariffSelector");
            }
        }

        public ConfigurationSelectorLogoViewModel Logo { get; private set; }

        /// <summary>
        /// With manual configuration the database choice is not needed; the user enters the
        /// settings on the following pages.
        /// </summary>
        [ViewModelValidationProperty]
        public bool IsManualConfiguration
        {
            get { return Model.IsManualConfiguration; }
            set { Model.IsManualConfiguration = value; }
        }

        public bool IsManualConfigurationAllowed
        {
            get { return Model.IsManualConfigurationAllowed; }
        }

        /// <summary>
        /// The page is complete with manual configuration or with a tariff chosen; the message
        /// names the first level still missing.
        /// </summary>
        protected override string OnValidateProperty(string aPropertyName)
        {
            if (aPropertyName == "IsManualConfiguration" && !IsManualConfiguration)
            {
                if (Model.Country == null)
                {
                    return Localizable.UISelectCountry;
                }
                if (Model.Region == null)
                {
                    return Localizable.UISelectCity;
                }
                if (Model.Provider == null)
                {
                    return Localizable.UISelectProvider;
                }
                if (Model.Tariff == null)
                {
                    return Localizable.UISelectTariffPlan;
                }
            }

            return base.OnValidateProperty(aPropertyName);
        }

        private ConfigurationSelectorModel Model { get; set; }

        private static IProvidersRepository ProvidersRepository
        {
            get { return ObjectFactory.GetInstance<IProvidersRepository>(); }
        }

        /// <summary>
        /// A new choice on one level offers the items below it and clears the choice below, which
        /// in turn renews the levels further down.
        /// </summary>
        private void OnModelPropertyChanged(object aSender, PropertyChangedEventArgs aArgs)
        {
            switch (aArgs.PropertyName)
            {
                case "Country":
                    RegionSelector = CreateRegionSelector();
                    Model.Region = null;
                    break;
                case "Region":
                    ProviderSelector = CreateProviderSelector();
                    Model.Provider = null;
                    break;
                case "Provider":
                    // Raised again for the logo, which follows the chosen provider.
                    OnPropertyValueChanged("ProviderSelector");
                    TariffSelector = CreateTariffSelector();
                    Model.Tariff = null;
                    break;
                case "Tariff":
                    OnPropertyValueChanged("TariffSelector");
                    break;
                case "IsManualConfiguration":
                    OnPropertyValueChanged("IsManualConfiguration");
                    break;
                case "IsManualConfigurationAllowed":
                    OnPropertyValueChanged("IsManualConfigurationAllowed");
                    break;
            }

            Invalidate();
        }

        private ConfigurationItemSelectorViewModel<IArea> CreateRegionSelector()
        {
            IEnumerable<IArea> lRegions = Model.Country != null
                ? ProvidersRepository.GetRegions(Model.Country, Model.ConfigurationFilterType)
                : Enumerable.Empty<IArea>();
            return new ConfigurationItemSelectorViewModel<IArea>(lRegions, Model.Region, aRegion => Model.Region = aRegion,
                null, Localizable.UISelectCity);
        }

        private ConfigurationItemSelectorViewModel<IProvider> CreateProviderSelector()
        {
            IEnumerable<IProvider> lProviders = Model.Region != null
                ? ProvidersRepository.GetProviders(Model.Region, Model.ConfigurationFilterType)
                : Enumerable.Empty<IProvider>();
            return new ConfigurationItemSelectorViewModel<IProvider>(lProviders, Model.Provider, aProvider => Model.Provider = aProvider,
                aProvider => aProvider.Logo, Localizable.UISelectProvider);
        }

        private ConfigurationItemSelectorViewModel<ITariff> CreateTariffSelector()
        {
            IEnumerable<ITariff> lTariffs = Model.Provider != null
                ? ProvidersRepository.GetTariffs(Model.Provider, Model.ConfigurationFilterType)
                : Enumerable.Empty<ITariff>();
            return new ConfigurationItemSelectorViewModel<ITariff>(lTariffs, Model.Tariff, aTariff => Model.Tariff = aTariff,
                aTariff => aTariff.Logo, Localizable.UISelectTariffPlan);
        }
    }
}

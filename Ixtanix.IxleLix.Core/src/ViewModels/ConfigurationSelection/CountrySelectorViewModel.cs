/*
 * Offers the list of countries that the providers repository returns for the model's
 * ConfigurationFilterType, and mirrors the chosen one into ConfigurationSelectorModel.Country.
 * Items is filled lazily on first read. The collection is created empty, a thread-pool worker
 * builds one AreaViewModel per country, and each is added on the UI dispatcher, so bindings see
 * the list grow after Items has returned. After the adds, a queued step sets the initial
 * selection: the model's existing country if it has one, otherwise the first country whose name
 * matches the machine's current region. Validation reports a localized message while nothing is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using Ixtanix.IxleLix.Domain.InfoBase.Common;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    /// <summary>Manages selection of the country in configuration sectors</summary>
    public class CountrySelectorViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until Items is first read, which creates and fills it.
        /// </summary>
        private ObservableCollection<AreaViewModel> mItems;
        private AreaViewModel mSelectedItem;

        ////////////////////////////////////////////////////////////////////////////
        // Constructor                                                            //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Initializes new instance of the <see cref="CountrySelectorViewModel"/> class.</summary>
        /// <param name="aConfigurationSelectorModel">Configuration Selector Model.</param>
        public CountrySelectorViewModel(ConfigurationSelectorModel aConfigurationSelectorModel)
        {
            // Input Validation
            if (aConfigurationSelectorModel == null)
            {
                throw new ArgumentNullException("aConfigurationSelectorModel");
            }

            // Set member values
            ConfigurationSelectorModel = aConfigurationSelectorModel;

            // Invalidate an instance
            Invalidate();
        }

        ////////////////////////////////////////////////////////////////////////////
        // {Items} property                                                       //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets collection of items to select country from.</summary>
        /// <value>Collection of items to select countries from.</value>
        public ObservableCollection<AreaViewModel> Items
        {
            // mItems is assigned before LoadItems runs because LoadItems reads Items itself; if
            // mItems were still null at that point, that read would start another load.
            get
            {
                // Create {mItems} if necessary
                if (mItems == null)
                {
                    mItems = new ObservableCollection<AreaViewModel>();
                    // LoadItems returns before the worker finishes, so the first caller receives
                    // an empty collection that fills later.
                    LoadItems();
                }

                // Return collection of items
                return mItems;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // {SelectedItem} property                                                //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets or sets country selected.</summary>
        /// <value>Country selected.</value>
        [ViewModelValidationProperty]
        public AreaViewModel SelectedItem
        {
            get { return mSelectedItem; }
            set
            {
                // Protect the instance from corrupting
                if (mSelectedItem == value)
                {
                    // The field starts null, so the SelectedItem = null at the start of the first
                    // LoadItems returns here. This leaves ConfigurationSelectorModel.Country
                    // untouched, so the dispatcher step can later restore it.
                    return;
                }

                // Write through and notify subscribers
                mSelectedItem = value;
                // The model is updated before the notification, so change handlers already see the
                // new country. Setting null clears the model's country.
                ConfigurationSelectorModel.Country = value == null ? null : value.Area;
                OnPropertyValueChanged("SelectedItem");
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        // Virtual Methods                                                        //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Validates property.</summary>
        /// <param name="aPropertyName">The name of the property.</param>
        /// <returns>Error message.</returns>
        protected override string OnValidateProperty(string aPropertyName)
        {
            // Validate {SelectedItem}
            if (aPropertyName == "SelectedItem")
            {
                if (SelectedItem == null)
                {
                    // A selection is required, and this message is also reported while the
                    // background load has not yet set one.
                    return Localizable.UISelectCountry;
                }
            }

            // Return base implementation if any
            return base.OnValidateProperty(aPropertyName);
        }

        ////////////////////////////////////////////////////////////////////////////
        // {ConfigurationSelectorModel} property                                  //
        ////////////////////////////////////////////////////////////////////////////

        /// <summary>Gets or sets configuration selector model.</summary>
        /// <value>Configuration selector model.</value>
        private ConfigurationSelectorModel ConfigurationSelectorModel { get; set; }

        /// <summary>Loads {Items} collection.</summary>
        private void LoadItems()
        {
            // Clear previous selection
            SelectedItem = null;
            // On the first load the collection is brand new, so Clear has nothing to remove.
            Items.Clear();

            // Select collection of items to add to {Items} collection
            IProvidersRepository lProvidersRepository = StructureMap.ObjectFactory.GetInstance<IProvidersRepository>();
            IEnumerable<IArea> lItems = lProvidersRepository.GetCountries(ConfigurationSelectorModel.ConfigurationFilterType);
            // The culture is captured on the calling thread and assigned on the worker, so
            // AreaViewModel construction there runs under the caller's UI culture.
            CultureInfo lCurrentUICulture = CultureInfo.CurrentUICulture;

            // Add items to {Items} collection
            ThreadPool.QueueUserWorkItem(delegate(Object aState)
            {
                Thread.CurrentThread.CurrentUICulture = lCurrentUICulture;
                Trace.WriteLine(String.Format("Start constructing of region view models at {0}", DateTime.Now));
                foreach (IArea lArea in lItems)
                {
                    // View models are constructed on the worker. Only the Add goes through the
                    // dispatcher, so Items and its change events are touched on the UI thread.
                    AreaViewModel lViewModel = new AreaViewModel(lArea);
                    // BeginInvoke queues the add without waiting. lViewModel is declared inside
                    // the loop, so each queued delegate adds its own instance.
                    Application.Current.Dispatcher.BeginInvoke((Action)delegate
                    {
                        Items.Add(lViewModel);
                    });
                }
                // This marks the end of construction only; the queued adds may still be pending on
                // the dispatcher when it is logged.
                Trace.WriteLine(String.Format("Finish constructing of region view models at {0}", DateTime.Now));

                // Define initial value of {SelectedItem}
                Application.Current.Dispatcher.BeginInvoke((Action)delegate
                {
                    // This is queued on the same dispatcher after every add, so it searches the
                    // complete list. If the model has a country that is not found, the result is
                    // null and the region fallback is not tried.
                    this.SelectedItem = ConfigurationSelectorModel.Country != null ?
                        Items.FirstOrDefault<AreaViewModel>(delegate(AreaViewModel aModel)
                            {
                                // == on an interface type compares references, so the model's
                                // country must be the same instance the repository returned; an
                                // equal but separate object matches nothing.
                                return aModel.Area == ConfigurationSelectorModel.Country;
                            }) :
                        Items.Where(delegate (AreaViewModel lCountry)
                        {
                            return lCountry.Area.Names.Any(delegate (IResourceStringEntry aResourceStringEntry)
                            {
                                // For example, a current region of Germany selects the first area
                                // with any name entry equal to "GERMANY" in any casing. If none
                                // matches, the selection stays null and validation reports it.
                                return aResourceStringEntry.String.Equals(RegionInfo.CurrentRegion.EnglishName, StringComparison.InvariantCultureIgnoreCase);
                            });
                        }).FirstOrDefault<AreaViewModel>();
                });
            });
        }
    }
}

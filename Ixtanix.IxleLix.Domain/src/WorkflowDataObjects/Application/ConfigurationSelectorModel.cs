/*
 * View-facing model of the cascading provider choice: country, region, provider and tariff, plus a
 * manual-configuration flag and the configuration kind used to filter the choices. Each setter
 * changes state and raises PropertyChanged only when the new value differs, so bindings refresh
 * only on real changes. Clear resets the chosen values in cascade order. Whether manual
 * configuration is allowed stays outside that reset.
 */
using System;
using System.ComponentModel;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;

namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application
{
	public class ConfigurationSelectorModel : INotifyPropertyChanged
	{
		#region Private members

		private IArea mCountry;
		private IArea mRegion;
		private IProvider mProvider;
		private ITariff mTariff;
		private Boolean mIsManualConfiguration;
		/// <summary>
		/// Starts as true, so manual configuration is allowed until a caller turns it off; Clear
		/// never resets this flag.
		/// </summary>
		private Boolean mIsManualConfigurationAllowed = true;
		private ConfigType mConfigurationFilterType;

		#endregion

		#region class specific constructors
		public ConfigurationSelectorModel()
		{
			// The field is already false, so this assignment returns early and raises no event.
			this.IsManualConfiguration = false;
		}
		#endregion

		#region Properties

		public IArea Country
		{
			get { return this.mCountry; }
			set
			{
				// These are interface-typed values, so == compares references. Reassigning the
				// same object raises nothing, but an equal yet distinct object still raises an
				// event.
				if (this.mCountry == value)
					return;
				
				this.mCountry = value;
				this.OnPropertyChanged("Country");
			}
		}

		public IArea Region
		{
			get { return this.mRegion; }
			set
			{
				if (this.mRegion == value)
					return;
				
				this.mRegion = value;
				this.OnPropertyChanged("Region");
			}
		}

		public IProvider Provider
		{
			get { return this.mProvider; }
			set
			{
				if (this.mProvider == value)
					return;
				
				this.mProvider = value;
				this.OnPropertyChanged("Provider");
			}
		}

		public ITariff Tariff
		{
			get { return this.mTariff; }
			set
			{
				if (this.mTariff == value)
					return;
				
				this.mTariff = value;
				this.OnPropertyChanged("Tariff");
			}
		}

		public Boolean IsManualConfiguration
		{
			get { return this.mIsManualConfiguration; }
			set
			{
				if (this.mIsManualConfiguration == value)
					return;
				
				this.mIsManualConfiguration = value;
				this.OnPropertyChanged("IsManualConfiguration");
			}
		}

		public Boolean IsManualConfigurationAllowed
		{
			get { return this.mIsManualConfigurationAllowed; }
			set
			{
				if (this.mIsManualConfigurationAllowed == value)
					return;
				
				this.mIsManualConfigurationAllowed = value;
				this.OnPropertyChanged("IsManualConfigurationAllowed");
			}
		}

		/// <summary>
		/// Zero default is ConfigType.Unknown, and Clear returns it to that value.
		/// </summary>
		public ConfigType ConfigurationFilterType
		{
			get { return this.mConfigurationFilterType; }
			set
			{
				if (this.mConfigurationFilterType == value)
					return;
				
				this.mConfigurationFilterType = value;
				this.OnPropertyChanged("ConfigurationFilterType");
			}
		}

		#endregion

		#region Public members

		/// <summary>
		/// Resets country, region, provider, tariff, the manual flag and the filter in that order.
		/// One event is raised for each property whose value actually changes, so clearing a model
		/// that is already empty raises none.
		/// </summary>
		public void Clear()
		{
			this.Country = null;
			this.Region = null;
			this.Provider = null;
			this.Tariff = null;
			this.IsManualConfiguration = false;
			this.ConfigurationFilterType = ConfigType.Unknown;
		}

		#endregion

		#region Private members

		private void OnPropertyChanged(String aPropertyName)
		{
			// An empty name is rejected as well as null, so every raised event names a specific
			// property.
			if (String.IsNullOrEmpty(aPropertyName))
				throw new ArgumentNullException("aPropertyName", "Имя свойства не задано.");

			// With no subscribers, raising the event does nothing.
			if (this.PropertyChanged != null)
			{
				var args = new PropertyChangedEventArgs(aPropertyName);
				this.PropertyChanged(this, args);
			}
		}
		#endregion

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Keeps the subscriber delegate's backing field out of serialization.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion
	}
}

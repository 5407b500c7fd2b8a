/*
 * View model for one static route, shown in a popup editor. IpAddress, IpAddressMask and
 * OrderIndex read and write straight through to the wrapped StaticRouteConfiguration and raise
 * change notifications only on real changes. NetMask and Masks supply the dotted form of the mask
 * and the 8 to 32 bit choices from SubnetMaskDescription. MakeEditableCopy and
 * ApplyChangesFromCopy let a list edit a copy and merge it back after Save, and OnValidateProperty
 * checks the address and the mask.
 */
using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Core.ViewModels.Validation;
using Ixtanix.IxleLix.Domain.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;

namespace Ixtanix.IxleLix.Core.ViewModels.Wan
{
    public class StaticRouteViewModel : Common.PopupEditViewModelBase, IEditableObject<StaticRouteViewModel>
    {
        public StaticRouteViewModel(StaticRouteConfiguration aStaticRouteConfiguration)
        {
        	if (aStaticRouteConfiguration == null)
        	{
				throw new ArgumentNullException("aStaticRouteConfiguration");
        	}

        	this.StaticRouteConfiguration = aStaticRouteConfiguration;
            // Names the two properties that OnValidateProperty checks and hands them to the base
            // InvalidateProperties right away.
            InvalidateProperties("IpAddress", "IpAddressMask");
        }

        #region Properties

        [ViewModelValidationProperty]
        public string IpAddress
        {
            get { return this.StaticRouteConfiguration.IpAddress; }
			set
            {
                if (StaticRouteConfiguration.IpAddress == value)
				{
					return;
				}

            	StaticRouteConfiguration.IpAddress = value;
				OnPropertyValueChanged("IpAddress");
            }
        }

        [ViewModelValidationProperty]
        public byte IpAddressMask
        {
            get { return this.StaticRouteConfiguration.IpAddressMask; }
			set
            {
                if (StaticRouteConfiguration.IpAddressMask == value)
				{
					return;
				}

            	StaticRouteConfiguration.IpAddressMask = value;
                OnPropertyValueChanged("IpAddressMask");
            	// NetMask is derived from IpAddressMask, so its notification is raised too.
            	// Example: changing 24 to 16 makes NetMask show 255.255.0.0.
            	OnPropertyValueChanged("NetMask");
            }
        }

        // Позволяет отобразить длинный вариант записи маски в форме на UI
        public string NetMask
        {
            get
            {
                string result = SubnetMaskDescription.GetNetMask(this.IpAddressMask);
                return result;
            }
        }

        public byte OrderIndex
        {
            get { return this.StaticRouteConfiguration.OrderIndex; }
            set 
            {
                if (StaticRouteConfiguration.OrderIndex == value)
				{
					return;
				}

                StaticRouteConfiguration.OrderIndex = value;
				OnPropertyValueChanged("OrderIndex");
            }
        }

        public override string DisplayName
        {
            get { return Resources.Localizable.StaticRoute; }
        }

        public IEnumerable<SubnetMaskDescription> Masks
        {
        	get { return SubnetMaskDescription.AllDescriptions; }
        }

        #endregion

        #region Configuration

        public StaticRouteConfiguration StaticRouteConfiguration { get; private set; }

        #endregion

        #region Public methods
        
        public StaticRouteViewModel MakeEditableCopy()
        {
            StaticRouteConfiguration config = this.StaticRouteConfiguration.MakeEditableCopy();
            var newStaticRouteVM = new StaticRouteViewModel(config);
            return newStaticRouteVM;
        }

        /// <summary>
        /// Copies the edited configuration into this one, then raises notifications for every
        /// displayed property, because those writes bypass this class's setters.
        /// </summary>
        public void ApplyChangesFromCopy(StaticRouteViewModel aEditableCopy)
        {
            if (aEditableCopy == null)
            {
                throw new ArgumentNullException("aEditableCopy");
            }

        	StaticRouteConfiguration.ApplyChangesFromCopy(aEditableCopy.StaticRouteConfiguration);

			OnPropertyValueChanged("IpAddress");
			OnPropertyValueChanged("IpAddressMask");
			OnPropertyValueChanged("NetMask");
			OnPropertyValueChanged("OrderIndex");
        }

		#endregion

        /// <summary>
        /// Starts from the base result. For IpAddress that result is replaced by the IP check's
        /// result, even when it is null. For IpAddressMask it is replaced only when the mask is
        /// below 8, as a value of 0 would be. Any other property name keeps the base result.
        /// </summary>
        protected override string OnValidateProperty(string aPropertyName)
        {
			string result = base.OnValidateProperty(aPropertyName);

			switch (aPropertyName)
			{
				case "IpAddress":
					result = CommonValidation.ValidateIPAddress(this.IpAddress);
					break;
				case "IpAddressMask":
					if (this.IpAddressMask < 8)
					{
						result = Resources.Localizable.SubnetMaskIsNotSpecified;
					}
					break;
			}
			return result;
		}
	}
}

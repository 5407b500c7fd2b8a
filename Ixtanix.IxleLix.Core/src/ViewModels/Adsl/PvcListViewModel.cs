/*
 * Edits the list of PVC entries held by an ADSL configuration, wrapping each PvcConfiguration in a
 * PvcViewModel that gets this list as its owner. Commands add, edit and remove entries, and
 * SaveToModel writes the list back to the configuration. Adding builds a default configuration,
 * gives it the first service type that no entry uses yet, and shows it in a popup. The entry is
 * kept only when the popup's Result is not false. Validation reports an error while the list is
 * empty.
 */
namespace Ixtanix.IxleLix.Core.ViewModels.Adsl {
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Windows.Input;
	
	using Ixtanix.IxleLix.Core.Services;
	using Ixtanix.IxleLix.Domain.Services;
	using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Adsl;
	using Ixtanix.IxleLix.Domain.InfoBase.Providers;
	using Ixtanix.IxleLix.Resources;
	
	using StructureMap;
	
	/// <summary>
	/// Provides business logic to manage a list of PVC (Permanent Virtual Circuit) instances.
	/// </summary>
	public sealed class PvcListViewModel : ValidSaveViewModelBase {
		/// <summary>
		/// Upper bound on the list size: AddNewPvcCommand can execute at 7 entries and cannot at 8.
		/// </summary>
		private const int cMaxPvcNumber = 8;
		/// <summary>
		/// Must match the name of the Pvcs property, since OnValidateProperty compares the incoming
		/// property name against it.
		/// </summary>
		private const string cPvcListPropertyName = "Pvcs";
		
		private RelayCommand mAddNewPvcCommand;
		private RelayCommand mEditPvcCommand;
		private ObservableCollection<PvcViewModel> mPvcs;
		private RelayCommand mRemovePvcCommand;
		
		private PvcViewModel mSelectedItem;
		
		public PvcListViewModel(AdslConfiguration aAdslConfiguration) {
			if (aAdslConfiguration == null) {
				throw new ArgumentNullException("aAdslConfiguration");
			}
			
			this.AdslConfiguration = aAdslConfiguration;
			
			// LoadFromModel reads AdslConfiguration, so the assignment above must come first.
			LoadFromModel();
		}
		
		/// <summary>
		/// Provides PVC list.
		/// </summary>
		[ViewModelValidationProperty() ]
		public ObservableCollection<PvcViewModel> Pvcs {
			get {
				if (mPvcs == null) {
					mPvcs = new ObservableCollection<PvcViewModel>();
				}
				
				return mPvcs;
			}
		}
		
		public PvcViewModel SelectedItem {
			get {
				return mSelectedItem;
			}
			set {
				if (mSelectedItem == value) {
					return;
				}
				
				mSelectedItem = value;
				OnPropertyValueChanged("SelectedItem");
			}
		}
		
		public ICommand AddNewPvcCommand {
			get {
				if (mAddNewPvcCommand == null) {
					mAddNewPvcCommand = new RelayCommand(AddNewPvcCommandExecuted, aCommand => {
						
						return true == (Pvcs.Count < cMaxPvcNumber);
					}){
						Text = Localizable.UIAdd
					};
				}
				
				return mAddNewPvcCommand;
			}
		}
		
		public ICommand RemovePvcCommand {
			get {
				if (mRemovePvcCommand == null) {
					// Remove and Edit are both enabled only while an entry is selected.
					mRemovePvcCommand = new RelayCommand(RemovePvcCommandExecuted, aCommand => {
						
						return null != SelectedItem;
					}){
						Text = Localizable.UIDelete
					};
				}
				
				return mRemovePvcCommand;
			}
		}
		
		public ICommand EditPvcCommand {
			get {
				if (mEditPvcCommand == null) {
					mEditPvcCommand = new RelayCommand(EditPvcCommandExecuted, aCommand => {
						
						return null != SelectedItem;
					}){
						Text = Localizable.UIChange
					};
				}
				
				return mEditPvcCommand;
			}
		}
		
		public IEnumerable<EnumerationDescription<ServiceType>> UsedServiceTypes {
			get {
				IList<EnumerationDescription<ServiceType>> aResult = new Collection<EnumerationDescription<ServiceType>>();
				foreach (PvcViewModel aPvc in this.Pvcs) {
					ServiceType aServiceType = aPvc.ServiceType;
					// Unknown is left out so it is never removed from the allowed types.
					if (aServiceType == ServiceType.Unknown) {
						// skip Unknown value
						continue;
					}
					
					aResult.Add(new EnumerationDescription<ServiceType>(aServiceType));
				}
				return aResult;
			}
		}
		
		protected override void LoadFromModel() {
			// Clears the selection before the list so it never points at a view model that is no
			// longer listed.
			this.SelectedItem = null;
			this.Pvcs.Clear();
			
			foreach (PvcConfiguration aPvc in this.AdslConfiguration.Pvcs) {
				PvcViewModel aPvcViewModel;
				
				aPvcViewModel = new PvcViewModel(aPvc, this);
				
				this.Pvcs.Add(aPvcViewModel);
			}
		}
		
		protected override void SaveToModel() {
			// Rebuilds the model list from the view models, so removals made only in Pvcs take
			// effect here, and the model order follows Pvcs.
			this.AdslConfiguration.Pvcs.Clear();
			
			foreach (PvcViewModel aPvc in this.Pvcs) {
				this.AdslConfiguration.Pvcs.Add(aPvc.PvcConfiguration);
			}
			
			// With an Internet PVC, a dynamic WAN IP sets both IsWanIpStatic and IsDNSManual to
			// false, and a static one sets both to true. Without one, both flags keep their
			// values.
			PvcConfiguration aInternetPvc = this.AdslConfiguration.GetPvcByServiceType(ServiceType.Internet);
			if (aInternetPvc != null) {
				// synchronize wan ip setting with PVC's setting
				this.AdslConfiguration.IsWanIpStatic = false == aInternetPvc.IsWanIpDynamic;
				this.AdslConfiguration.IsDNSManual = this.AdslConfiguration.IsWanIpStatic;
			}
		}
		
		protected override string OnValidateProperty(string aPropertyName) {
			if (aPropertyName == cPvcListPropertyName) {
				if (this.Pvcs.Count == 0) {
					return Localizable.UIProviderServiceListIsEmptyError;
				}
			}
			
			return base.OnValidateProperty(aPropertyName);
		}
		
		internal IList<EnumerationDescription<ServiceType>> GetAllowedPvcServiceTypes() {
			IEnumerable<EnumerationDescription<ServiceType>> aAvailablePvcServiceTypes = EnumerationDescription<ServiceType>.AllDescriptions;
			// Except with the description comparer drops every type some entry already uses.
			// Repeats in UsedServiceTypes do no harm.
			IList<EnumerationDescription<ServiceType>> aAllowedPvcServiceTypes = aAvailablePvcServiceTypes.Except(UsedServiceTypes, new EnumerationDescription<ServiceType>.EqualityComparer()).ToList();
			return aAllowedPvcServiceTypes;
		}
		
		private AdslConfiguration AdslConfiguration {
			get;
			set;
		}
		
		private void AddNewPvcCommandExecuted(RelayCommand aCommand) {
			PvcConfiguration aNewPvcConfig = PvcConfiguration.CreateDefault(this.AdslConfiguration);
			
			// If no type is left, the new entry keeps the service type from CreateDefault.
			IList<EnumerationDescription<ServiceType>> aAllowedPvcServiceTypes = GetAllowedPvcServiceTypes();
			if (aAllowedPvcServiceTypes.Any()) {
				aNewPvcConfig.ServiceType = aAllowedPvcServiceTypes.First().Value;
			}
			
			PvcViewModel aPvcViewModel = new PvcViewModel(aNewPvcConfig, this);
			// First() throws if either allowed list is empty.
			aPvcViewModel.EncapsulationType = aPvcViewModel.AllowedEncapsulationTypes.First().Value;
			aPvcViewModel.MultiplexType = aPvcViewModel.AllowedMultiplexTypes.First().Value;
			
			IViewHostManager aViewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
			aViewHostManager.OpenViewModelInPopupWindow(aPvcViewModel, true);
			
			// A false Result discards the new entry, so neither list changes.
			if (aPvcViewModel.Result == false) {
				return;
			}
			
			// The configuration is added to the model right away as well as to the view list.
			// SaveToModel later rebuilds the model list from Pvcs either way.
			this.AdslConfiguration.Pvcs.Add(aNewPvcConfig);
			this.Pvcs.Add(aPvcViewModel);
			
			this.SelectedItem = aPvcViewModel;
			
			this.Invalidate();
		}
		
		private void RemovePvcCommandExecuted(RelayCommand aCommand) {
			if (this.SelectedItem == null) {
				return;
			}
			
			this.Pvcs.Remove(this.SelectedItem);
			// Selection moves to the last remaining entry, or to null when the list is now empty,
			// which disables Remove and Edit.
			this.SelectedItem = this.Pvcs.LastOrDefault();
			
			this.Invalidate();
		}
		
		private void EditPvcCommandExecuted(RelayCommand aCommand) {
			if (this.SelectedItem == null) {
				return;
			}
			
			IViewHostManager aViewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
			// The popup edits the selected view model in place, and its Result is not checked
			// here.
			aViewHostManager.OpenViewModelInPopupWindow(this.SelectedItem, true);
		}
	}
}

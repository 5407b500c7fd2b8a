/*
 * Edits the list of static routes held in a WanConfiguration. Each route configuration is wrapped
 * in a StaticRouteViewModel inside Items, and Add, Edit and Remove keep Items and
 * WanConfiguration.StaticRoutes in step. Add and Edit open the route's view model as a dialog
 * popup and apply the change only if its Action is Save afterwards. Edit works on a copy, so a
 * cancelled dialog leaves the original untouched. Items is filled from the configuration on first
 * access.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Wan;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Wan
{
    public sealed class StaticRouteListViewModel : ViewModelBase
    {
        public StaticRouteListViewModel(WanConfiguration aWanConfiguration)
        {
        	if (aWanConfiguration == null)
        	{
        		throw new ArgumentNullException("aWanConfiguration");
        	}

            this.WanConfiguration = aWanConfiguration;
        }

        #region Public properties

        /// <summary>
        /// mItems is assigned before LoadItems runs because LoadItems reads Items. The getter then
        /// returns the new collection instead of calling itself again. Every add or remove raises a
        /// change notification for Items.
        /// </summary>
        public ObservableCollection<StaticRouteViewModel> Items
        {
            get
            {
                if (mItems == null)
                {
                    mItems = new ObservableCollection<StaticRouteViewModel>();
                    mItems.CollectionChanged += (aSender, aArgs) => OnPropertyValueChanged("Items");

                    LoadItems();
                }

                return mItems;
            }
        }

        public StaticRouteViewModel SelectedItem
        {
        	get { return mSelectedItem; }
			set
			{
				if (mSelectedItem == value)
				{
					return;
				}

				mSelectedItem = value;
				OnPropertyValueChanged("SelectedItem");
			}
        }

        #endregion

        #region Commands

        public ICommand AddCommand
        {
            get
            {
                // Created on first access like the other commands. The limit is checked against
                // Items.Count each time CanExecute is queried, so once 25 routes exist further
                // adds are disabled.
                if (mAddCommand == null)
                {
                    mAddCommand = new RelayCommand(AddCommandExecuted, 
                        aCommand => Items.Count < 25) // static route может быть только 25 штук
					{
						Text = Localizable.UIAdd,
						Description = Localizable.AddStaticRouteCommandDescription
					};
                }

                return mAddCommand;
            }
        }

        public ICommand RemoveCommand
        {
            get
            {
                if (mRemoveCommand == null)
                {
                    mRemoveCommand = new RelayCommand(RemoveCommandExecuted,
                       aCommand => SelectedItem != null)
						{
							Text = Localizable.UIDelete,
							Description = Localizable.RemoveStaticRouteCommandDescription
						};
                }

                return mRemoveCommand;
            }
        }

        public ICommand EditCommand
        {
            get
            {
                if (mEditCommand == null)
                {
                    mEditCommand = new RelayCommand(EditCommandExecuted,
						aCommand => this.SelectedItem != null)
						{
							Text = Localizable.UIChange,
							Description = Localizable.EditStaticRouteCommandDescription
						};
                }

                return mEditCommand;
            }
        }

        #endregion

        #region Command handlers

        private void AddCommandExecuted(RelayCommand aCommand)
        {
			// The handlers re-check CanExecute themselves, so a direct Execute call with a full
			// list or no selection does nothing.
			if (aCommand.CanExecute(aCommand) == false)
			{
				return;
			}

            // A fresh configuration is edited directly here. It is not in StaticRoutes yet, so
            // cancelling simply drops it.
            var staticRouteConfiguration = new StaticRouteConfiguration();
            var staticRouteViewModel = new StaticRouteViewModel(staticRouteConfiguration);

            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.OpenViewModelInPopupWindow(staticRouteViewModel, aDoShowAsDialog: true); // Core.ViewModels.Common.PopupEditViewModelBase

            if (staticRouteViewModel.Action == Common.EditAction.Save)
            {
                // Both collections are appended at the end, so their order stays aligned.
                WanConfiguration.StaticRoutes.Add(staticRouteConfiguration);
                Items.Add(staticRouteViewModel);
            }
        }

        private void RemoveCommandExecuted(RelayCommand aCommand)
        {
			if (aCommand.CanExecute(aCommand) == false)
			{
				return;
			}

            // The selected item's configuration object is removed from StaticRoutes first, then
            // its view model is removed from Items.
            StaticRouteConfiguration staticRouteConfig = this.SelectedItem.StaticRouteConfiguration;
            WanConfiguration.StaticRoutes.Remove(staticRouteConfig);
            Items.Remove(this.SelectedItem);
        }

        private void EditCommandExecuted(RelayCommand aCommand)
        {
			if (aCommand.CanExecute(aCommand) == false)
			{
				return;
			}

            // The dialog edits the copy returned by MakeEditableCopy. Changes reach the selected
            // route only through ApplyChangesFromCopy after Save.
            var editableStaticRouteViewModel = this.SelectedItem.MakeEditableCopy();

            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.OpenViewModelInPopupWindow(editableStaticRouteViewModel, aDoShowAsDialog: true); // Core.ViewModels.Common.PopupEditViewModelBase

            if (editableStaticRouteViewModel.Action == Common.EditAction.Save)
            {
                this.SelectedItem.ApplyChangesFromCopy(editableStaticRouteViewModel); // после этого поле на форме обновятся автоматически, благодаря Binding'y
            }
        }

        #endregion

        private WanConfiguration WanConfiguration { get; set; }

        #region Private methods

        /// <summary>
        /// Rebuilds Items from WanConfiguration.StaticRoutes in their stored order, one view model
        /// per configuration. It is called once, from the Items getter.
        /// </summary>
        private void LoadItems()
        {
            Items.Clear();

            StaticRouteViewModel staticRouteVM;

            // загрузка элементов из списка в WAN-конфигурации
            foreach (StaticRouteConfiguration staticRouteConfiguration in WanConfiguration.StaticRoutes)
            {
                staticRouteVM = new StaticRouteViewModel(staticRouteConfiguration);
                Items.Add(staticRouteVM);
            }
        }

        #endregion

        #region Private fields

        private RelayCommand mAddCommand;
        private RelayCommand mEditCommand;
        private ObservableCollection<StaticRouteViewModel> mItems;
        private RelayCommand mRemoveCommand;
        private StaticRouteViewModel mSelectedItem;
    
        #endregion
    }
}

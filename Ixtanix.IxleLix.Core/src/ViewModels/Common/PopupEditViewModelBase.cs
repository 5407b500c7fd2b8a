/*
 * Base for view models that are edited in a popup. It supplies Save and Cancel commands, and each
 * one records the chosen EditAction in Action and then asks the IViewHostManager resolved from
 * ObjectFactory to close the popup showing this instance. Whoever opened the popup reads Action
 * afterwards to decide whether to keep the edits.
 */
using System;
using System.Windows.Input;
using StructureMap;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    public abstract class PopupEditViewModelBase : ViewModelBase
    {
        #region Properties and fields

        /// <summary>
        /// Raises a change notification only when the value actually differs, so assigning the same
        /// action again stays silent.
        /// </summary>
        public EditAction Action
        {
            get { return mAction; }
			set
			{
				if (mAction == value)
				{
					return;
				}

				mAction = value;
				OnPropertyValueChanged("Action");
			}
        }

        #endregion

        #region Commands

        /// <summary>
        /// Created on first access and cached. It can execute only while the base IsValid is true,
        /// so an invalid form cannot be saved.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                if (mSaveCommand == null)
                {
            	    mSaveCommand =
            	        new RelayCommand(SaveCommandExecuted, aCommand => IsValid)
            	            {
            	            	Text = Localizable.UISave,
            	            	Description = Localizable.SaveCommandDescription
            	            };
                }

                return mSaveCommand;
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                if (mCancelCommand == null)
                {
                	mCancelCommand =
                		new RelayCommand(CancelCommandExecuted, aCommand => true)
                			{
                				Text = Localizable.UICancel,
                				Description = Localizable.CancelCommandDescription
                			};
                }

                return mCancelCommand;
            }
        }

        #endregion

        #region Command handlers

        /// <summary>
        /// Action is set before the popup is closed, so it already holds Save when the opener
        /// inspects it.
        /// </summary>
        private void SaveCommandExecuted(RelayCommand aCommand)
        {
            this.Action = EditAction.Save;

        	var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.CloseViewModelPopupWindow(this);
        }

        private void CancelCommandExecuted(RelayCommand aCommand)
        {
            this.Action = EditAction.Cancel;
            
            var viewHostManager = ObjectFactory.GetInstance<IViewHostManager>();
            viewHostManager.CloseViewModelPopupWindow(this);
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Holds the last choice made through SaveCommand or CancelCommand and backs the Action
        /// property.
        /// </summary>
        private EditAction mAction;
        private RelayCommand mCancelCommand;
        private RelayCommand mSaveCommand;

        #endregion
    }
}

/*
 * These are bindable items that pair a display text with a reference-typed value. Each setter
 * raises a change notification only when the stored value actually changes. The checkable subclass
 * adds a nullable checked state, guarded by a flag that can forbid changing it.
 */
using System;

namespace Ixtanix.IxleLix.Core.ViewModels.Common 
{
    public class DisplayNameValueItemViewModel<TValue> : ViewModelBase where TValue : class 
    {
        #region Constructor--------------------------------------------------------

        /// <summary>
        /// This constructor leaves both DisplayName and Value null until they are assigned.
        /// </summary>
        public DisplayNameValueItemViewModel() 
        {
            // Must be specified in derived class.
        }

        public DisplayNameValueItemViewModel(string aDisplayName, TValue aValue) 
        {
            mDisplayName = aDisplayName;
            mValue = aValue;
        }

        #endregion Constructor



        #region Instance variables ------------------------------------------------

        #region DisplayName

        string mDisplayName;

        /// <summary>
        /// Gets or sets the name that will be displayed to the user
        /// </summary>
        public string DisplayName 
        {
            get 
            {
                return mDisplayName;
            }
            set 
            {
                // String equality compares text, so assigning equal text raises no notification.
                if (mDisplayName == value) return;
                mDisplayName = value;
                OnPropertyValueChanged("DisplayName");
            }
        }

        #endregion DisplayName


        #region Value

        TValue mValue;

        /// <summary>
        /// Gets or sets the enum model object value associated with the display name.
        /// </summary>
        public TValue Value 
        {
            get 
            {
                return mValue;
            }
            set 
            {
                // With the class constraint, == compares references, so an equal but distinct
                // object still counts as a change and raises a notification.
                if (mValue == value) return;
                mValue = value;
                OnPropertyValueChanged("Value");
            }
        }

        #endregion Value

        #endregion Instance variables

    }

    public class CheckableDisplayNameValueItemViewModel<TValue> : DisplayNameValueItemViewModel<TValue> where TValue : class 
    {
        #region Constructor ------------------------------------------------------

        public CheckableDisplayNameValueItemViewModel()
            : base() 
        { 
        }

        public CheckableDisplayNameValueItemViewModel(string aDisplayName, TValue aValue)
            : base(aDisplayName, aValue) 
        {
        }

        #endregion
        
        #region IsChecked

        /// <summary>
        /// The nullable type gives a third state besides true and false. The state starts as null.
        /// </summary>
        private bool? mIsChecked;

        public bool? IsChecked 
        {
            get 
            {
                return mIsChecked;
            }
            set 
            {
                if (mIsChecked == value) return;
                // The guard runs after the equality check, so assigning the current value passes
                // even when changes are disallowed. A different value throws and leaves the field
                // unchanged.
                if (!IsChangeCheckStatusAllowed) 
                {
                    throw new InvalidOperationException(
       "It is not allowed to set IsChecked status for this element."
       );
                }

                mIsChecked = value;
                OnPropertyValueChanged("IsChecked");
            }
        }

        #endregion IsChecked


        #region IsChangeCheckStatusAllowed

        /// <summary>
        /// The flag starts true, so new items accept check changes until it is set false.
        /// </summary>
        private bool mIsChangeCheckStatusAllowed = true;

        /// <summary>
        /// Specifies if the item is able to change its IsChecked status from UI.
        /// </summary>
        public bool IsChangeCheckStatusAllowed 
        {
            get 
            {
                return mIsChangeCheckStatusAllowed;
            }
            set 
            {
                if (mIsChangeCheckStatusAllowed != value) 
                {
                    mIsChangeCheckStatusAllowed = value;
                    OnPropertyValueChanged("IsChangeCheckStatusAllowed");
                }
            }
        }

        #endregion IsChangeCheckStatusAllowed

    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.InfoBase.Providers;
using Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices;

namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    /// <summary>
    /// Selection of one level of the configuration selector (region, provider or tariff) from the
    /// items below the level chosen above it. The choice is written straight into the model.
    /// </summary>
    public class ConfigurationItemSelectorViewModel<TItem> : ViewModelBase where TItem : class
    {
        private readonly Action<TItem> mSelectAction;
        private readonly Func<TItem, ILogo> mGetLogo;
        private readonly string mNotSelectedError;
        private TItem mSelectedItem;
        private ImageSource mLogo;

        /// <param name="aItems">Items to choose from.</param>
        /// <param name="aSelectedItem">Item chosen before, or null; selected if it is among aItems.</param>
        /// <param name="aSelectAction">Writes the chosen item (null when cleared) into the model.</param>
        /// <param name="aGetLogo">Logo of an item, or null when the items have no logos.</param>
        /// <param name="aNotSelectedError">Validation message while nothing is chosen.</param>
        public ConfigurationItemSelectorViewModel(IEnumerable<TItem> aItems, TItem aSelectedItem, Action<TItem> aSelectAction,
            Func<TItem, ILogo> aGetLogo, string aNotSelectedError)
        {
            if (aItems == null)
            {
                throw new ArgumentNullException("aItems");
            }
            if (aSelectAction == null)
            {
                throw new ArgumentNullException("aSelectAction");
            }

            Items = aItems.ToList();
            mSelectAction = aSelectAction;
            mGetLogo = aGetLogo;
            mNotSelectedError = aNotSelectedError;
            // The earlier choice is taken over only when it is still offered, and without writing
            // it to the model again.
            mSelectedItem = Items.FirstOrDefault(aItem => aItem == aSelectedItem);
            mLogo = GetLogo(mSelectedItem);
        }

        public IList<TItem> Items { get; private set; }

        [ViewModelValidationProperty]
        public TItem SelectedItem
        {
            get { return mSelectedItem; }
            set
            {
                if (mSelectedItem == value)
                {
                    return;
                }

                mSelectedItem = value;
                Logo = GetLogo(value);
                mSelectAction(value);
                OnPropertyValueChanged("SelectedItem");
            }
        }

        /// <summary>
        /// Logo of the chosen item; null when nothing is chosen or the item has no logo.
        /// </summary>
        public ImageSource Logo
        {
            get { return mLogo; }
            private set
            {
                if (mLogo == value)
                {
                    return;
                }

                mLogo = value;
                OnPropertyValueChanged("Logo");
            }
        }

        protected override string OnValidateProperty(string aPropertyName)
        {
            if (aPropertyName == "SelectedItem" && SelectedItem == null)
            {
                return mNotSelectedError;
            }

            return base.OnValidateProperty(aPropertyName);
        }

        private ImageSource GetLogo(TItem aItem)
        {
            ILogo lLogo = aItem != null && mGetLogo != null ? mGetLogo(aItem) : null;
            return lLogo != null && lLogo.ImageData != null ? new ImageSourceCreator().CreateFromDataFile(new LogoFile(lLogo)) : null;
        }

        /// <summary>
        /// Presents a logo as an image file, so that ImageSourceCreator decodes it by its name's
        /// extension.
        /// </summary>
        private sealed class LogoFile : IFile
        {
            public LogoFile(ILogo aLogo)
            {
                Name = aLogo.Name;
                Data = aLogo.ImageData;
            }

            public string Name { get; private set; }

            public byte[] Data { get; private set; }
        }
    }
}

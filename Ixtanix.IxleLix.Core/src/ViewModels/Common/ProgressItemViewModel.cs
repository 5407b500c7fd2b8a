using System;
using System.ComponentModel;
using System.Windows.Media;
using Ixtanix.IxleLix.Core.Services;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    /// <summary>
    /// One step of an operation in progress: its text, its status and the status image.
    /// </summary>
    public class ProgressItemViewModel : ViewModelBase
    {
        /// <summary>
        /// The status image is the resource bitmap "ProgressItemStatus" + status name, for example
        /// ProgressItemStatusSucceeded.
        /// </summary>
        private const string cStatusImageNamePrefix = "ProgressItemStatus";

        public ProgressItemViewModel(ProgressItem aProgressItem)
        {
            if (aProgressItem == null)
            {
                throw new ArgumentNullException("aProgressItem");
            }

            ProgressItem = aProgressItem;
            // The item is changed by the running operation, so its changes are passed on; a new
            // status also changes the image.
            ProgressItem.PropertyChanged += delegate(object aSender, PropertyChangedEventArgs aArgs)
            {
                OnPropertyValueChanged(aArgs.PropertyName);
                if (aArgs.PropertyName == "Status")
                {
                    OnPropertyValueChanged("Image");
                }
            };
        }

        public string Text
        {
            get { return ProgressItem.Text; }
        }

        public ProgressItemStatusEnum Status
        {
            get { return ProgressItem.Status; }
        }

        public ImageSource Image
        {
            get { return ResourceImage.Get(cStatusImageNamePrefix + ProgressItem.Status); }
        }

        private ProgressItem ProgressItem { get; set; }
    }
}

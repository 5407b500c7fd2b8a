using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    /// <summary>
    /// Page showing an operation in progress: the overall text and one line per step.
    /// </summary>
    public class ProgressViewModel : ViewModelBase
    {
        public ProgressViewModel(ProgressModel aProgressModel)
        {
            if (aProgressModel == null)
            {
                throw new ArgumentNullException("aProgressModel");
            }

            ProgressModel = aProgressModel;
            ProgressItems = new ObservableCollection<ProgressItemViewModel>();
            LoadProgressItems();

            // Text and ActionInProgress are read from the model, so its notifications are passed on.
            ProgressModel.PropertyChanged += delegate(object aSender, PropertyChangedEventArgs aArgs)
            {
                OnPropertyValueChanged(aArgs.PropertyName);
            };
            ProgressModel.ProgressItems.CollectionChanged += OnModelProgressItemsChanged;
        }

        public string Text
        {
            get { return ProgressModel.Text; }
        }

        public bool ActionInProgress
        {
            get { return ProgressModel.ActionInProgress; }
        }

        public ObservableCollection<ProgressItemViewModel> ProgressItems { get; private set; }

        private ProgressModel ProgressModel { get; set; }

        /// <summary>
        /// State routines add the steps on their own threads, while the bound collection may only
        /// change on the UI thread, so the list is rebuilt there.
        /// </summary>
        private void OnModelProgressItemsChanged(object aSender, NotifyCollectionChangedEventArgs aArgs)
        {
            Application.Current.Dispatcher.BeginInvoke((Action) LoadProgressItems);
        }

        private void LoadProgressItems()
        {
            ProgressItems.Clear();
            // The model collection is copied first, because a routine may add to it meanwhile.
            foreach (var lProgressItem in ProgressModel.ProgressItems.ToArray())
            {
                ProgressItems.Add(new ProgressItemViewModel(lProgressItem));
            }
        }
    }
}

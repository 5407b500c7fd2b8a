/*
 * Declares a view model factory that registers and removes instantiator delegates under a type key
 * or a string key, and gets a view model for a model object.
 */
using System;
using Ixtanix.IxleLix.Core.ViewModels;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// View model factory.
    /// </summary>
    public interface IViewModelFactory
    {
        void Add(Type aViewModelKey, ViewModelFactory.InstantiatorDelegate aInstantiatorDelegate);

        void Add(string aViewModelKey, ViewModelFactory.InstantiatorDelegate aInstantiatorDelegate);

        void Remove(Type aViewModelKey);

        void Remove(string aViewModelKey);

        ViewModelBase GetViewModel(object aModelObject);

        /// <summary>
        /// Like the overload above, but the view model is looked up under the given key.
        /// </summary>
        ViewModelBase GetViewModel(object aModelObject, string aViewModelKey);
    }
}

using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Core.ViewModels;
using Ixtanix.IxleLix.Resources;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Фабрика view model'ей.
    /// </summary>
    public class ViewModelFactory : IViewModelFactory
    {
        #region Public Nested Types

        /// <summary>
        /// Делегат, инстанцирующий и конфигурирующий view model.
        /// </summary>
        /// <param name="aModelObject">Модель, для которой создается view model.</param>
        /// <returns>Созданная view model.</returns>
        public delegate ViewModelBase InstantiatorDelegate(object aModelObject);

        #endregion // Public Nested Types

        #region Constructor

        /// <summary>
        /// Создает экземпляр фабрики view model'ей, конфигурируя самого себя с помощью переданного делегата.
        /// </summary>
        /// <param name="aConfiguratorDelegate">Делегат конфигурации фабрики.</param>
        /// <exception cref="ArgumentNullException">Генерируется, если aConfiguratorDelegate равен null.</exception>
        public ViewModelFactory(Action<ViewModelFactory> aConfiguratorDelegate)
        {
            // The factory cannot be built without a configurator, so registrations always come
            // from this delegate.
            if (aConfiguratorDelegate == null)
            {
                throw new ArgumentNullException("aConfiguratorDelegate");
            }
            // The configurator runs before the constructor returns, so every registration it makes
            // exists before the factory is handed out.
            aConfiguratorDelegate(this);
        }

        #endregion // Constructor

        #region Public Methods

        #region Регистрация и удаление ViewModel'ей - методы IViewModelFactory

        /// <summary>
        /// Сопоставляет тип модели с делегатом, который инстанцирует и конфигурирует
        /// view model для экземпляра данной модели.
        /// Каждый тип модели может быть сопоставлен лишь с одной view model.
        /// </summary>
        /// <param name="aViewModelKey">Тип модели.</param>
        /// <param name="aInstantiatorDelegate">Делегат, создающий и конфигурирующий view model.</param>
        /// <exception cref="ArgumentNullException">Генерируется, если один из аргументов равен null.</exception>
        public void Add(Type aViewModelKey, InstantiatorDelegate aInstantiatorDelegate)
        {
            if (aViewModelKey == null)
            {
                throw new ArgumentNullException("aViewModelKey");
            }
            if (aInstantiatorDelegate == null)
            {
                throw new ArgumentNullException("aInstantiatorDelegate");
            }

            // A type registration is stored under its full name. Registering by Type and by the
            // same string therefore targets one entry, and a duplicate of either throws.
            string stringKey = aViewModelKey.FullName;
            Add(stringKey, aInstantiatorDelegate);
        }

        /// <summary>
        /// Сопоставляет ключ с делегатом, который инстанцирует и конфигурирует
        /// view model для данного ключа.
        /// </summary>
        /// <param name="aViewModelKey">Ключ view model.</param>
        /// <param name="aInstantiatorDelegate">Делегат, создающий и конфигурирующий view model.</param>
        /// <exception cref="ArgumentNullException">Генерируется, если один из аргументов равен null.</exception>
        public void Add(string aViewModelKey, InstantiatorDelegate aInstantiatorDelegate)
        {
            // An empty string is rejected like null, because GetViewModel treats an empty key as
            // "no key".
            if (String.IsNullOrEmpty(aViewModelKey))
            {
                throw new ArgumentNullException("aViewModelKey");
            }
            if (aInstantiatorDelegate == null)
            {
                throw new ArgumentNullException("aInstantiatorDelegate");
            }

            // Dictionary.Add throws ArgumentException on a duplicate key, so each key maps to
            // exactly one delegate. Remove it first to replace it.
            Instantiators.Add(aViewModelKey, aInstantiatorDelegate);
        }

        /// <summary>
        /// Убирает ранее сделанную регистрацию делегата, создающего view model,
        /// ассоциированную с указанным типом.
        /// </summary>
        /// <param name="aViewModelKey">Тип модели.</param>
        /// <exception cref="ArgumentNullException">Генерируется, передан равный null аргумент.</exception>
        public void Remove(Type aViewModelKey)
        {
            if (aViewModelKey == null)
            {
                throw new ArgumentNullException("aViewModelKey");
            }

            // Removes the entry registered under the type's full name, including one added through
            // the string overload.
            Remove(aViewModelKey.FullName);
        }

        /// <summary>
        /// Убирает ранее сделанную регистрацию делегата, создающего view model,
        /// ассоциированную с указанным ключом.
        /// </summary>
        /// <param name="aViewModelKey">Ключ view model.</param>
        /// <exception cref="ArgumentNullException">Генерируется, передан равный null аргумент.</exception>
        public void Remove(string aViewModelKey)
        {
            if (String.IsNullOrEmpty(aViewModelKey))
            {
                throw new ArgumentNullException("aViewModelKey");
            }

            // Removing a key that was never registered is silently ignored.
            if (Instantiators.ContainsKey(aViewModelKey))
            {
                Instantiators.Remove(aViewModelKey);
            }
        }

        /// <summary>
        /// Конструирует view model, поддерживающую экземпляру модели заданного типа по ключу,
        /// ассоциированному с типом модели.
        /// </summary>
        /// <param name="aModelObject">Модель, для которой создается view model.</param>
        /// <returns>Созданная view model.</returns>
        /// <exception cref="ArgumentNullException">Генерируется, передан равный null аргумент.</exception>
        /// <exception cref="ApplicationException">Генерируется, если указанные тип модели
        /// и ключ не сопоставлены</exception>
        public ViewModelBase GetViewModel(object aModelObject)
        {
            // Without a key, the lookup uses the runtime type of the model, not a declared type.
            var result = GetViewModel(aModelObject, null);
            return result;
        }

        /// <summary>
        /// Конструирует view model, поддерживающую экземпляру модели заданного типа
        /// по указанному ключу.
        /// </summary>
        /// <param name="aModelObject">Модель, для которой создается view model.</param>
        /// <param name="aViewModelKey">Ключ, по которому выбирается view model (если указан).</param>
        /// <returns>Созданная view model.</returns>
        /// <exception cref="ArgumentNullException">Генерируется, передан равный null аргумент.</exception>
        /// <exception cref="ApplicationException">Генерируется, если указанные тип модели
        /// и ключ не сопоставлены.</exception>
        public ViewModelBase GetViewModel(object aModelObject, string aViewModelKey)
        {
            if (aModelObject == null)
            {
                throw new ArgumentNullException("aModelObject");
            }

            // An explicit key wins. A null or empty key falls back to the model's full type name,
            // for example an instance of Foo.Bar is looked up under "Foo.Bar".
            string key = !String.IsNullOrEmpty(aViewModelKey) ? aViewModelKey : aModelObject.GetType().FullName;
            InstantiatorDelegate instantiatorDelegate;
            // TryGetValue leaves the delegate null when no entry exists, which leads to the
            // exception below.
            Instantiators.TryGetValue(key, out instantiatorDelegate);
            if (instantiatorDelegate == null)
            {
                // The message shows the key as passed, so it is blank when the type-name fallback
                // was used.
                throw new ApplicationException(
                  $"Не удалось создать требуемую view model для model типа {aModelObject.GetType().FullName} и ключа view model {aViewModelKey}.");
            }
            // The delegate must return a non-null view model, because InitializeViewModel is
            // called on it right away.
            ViewModelBase viewModel = instantiatorDelegate(aModelObject);
            // Every view model handed out has been initialized. Delegates therefore need not call
            // InitializeViewModel themselves.
            viewModel.InitializeViewModel();
            return viewModel;
        }

        #endregion Регистрация и удаление ViewModel'ей - методы IViewModelFactory

        #endregion // Public Methods

        #region Properties

        /// <summary>
        /// Поиск по хэш-таблице.
        /// </summary>
        private IDictionary<string, InstantiatorDelegate> Instantiators
        {
            get
            {
                // Created on first access; registrations made by the configurator in the
                // constructor land here.
                if (mInstantiators == null)
                {
                    mInstantiators = new Dictionary<string, InstantiatorDelegate>();
                }
                return mInstantiators;
            }
        }

        /// <summary>
        /// Поиск по хэш-таблице.
        /// </summary>
        private IDictionary<string, InstantiatorDelegate> mInstantiators;

        #endregion // Properties
    }
}

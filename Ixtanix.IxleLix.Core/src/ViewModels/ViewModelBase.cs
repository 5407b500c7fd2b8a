using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace Ixtanix.IxleLix.Core.ViewModels
{
	/// <summary>
	///   A base class that represents the point of extensibility for any view model.
	///
	/// ViewModelBase implements the <see cref = "IDataErrorInfo" />
	/// interface to enable validation of data bound to controls. Override the <see cref = "OnValidateProperty" />
	/// method to implement your own validation logic.
	///
	/// ViewModelBase implements the <see cref = "IActivate" /> and <see cref = "IDeactivate" /> interfaces
	/// to provide activation and deactivation processing.
	/// Override the <see cref = "OnActivate" /> and <see cref = "OnDeactivate" /> methods to implement your own logic.
	///
	/// ViewModelBase also supports a UI friendly version of the DisplayName property.
	/// Override the DisplayName property to provide your own display text.
	///
	/// This class also provides helper methods to simplify calls to INotifyPropertyChanged.PropertyChanged
	/// event i.e. <see cref = "OnPropertyChanged" />
	/// </summary>
	public class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo, IActivate, IDeactivate
	{
		#region Constants

		private const string cErrorMessage = "{0} is not a public property of {1}.";
		#endregion


		#region Events

		#region Private Fields

		private EventHandler<DeactivationEventArgs> mAttemptingDeactivation;
		private EventHandler<DeactivationEventArgs> mDeactivated;
		[NonSerialized] private PropertyChangedEventHandler mPropertyChanged;
		#endregion


		#region Publics

		public event EventHandler<DeactivationEventArgs> AttemptingDeactivation
		{
			add { mAttemptingDeactivation += value; }
			remove { mAttemptingDeactivation -= value; }
		}

		public event EventHandler<DeactivationEventArgs> Deactivated
		{
			add { mDeactivated += value; }
			remove { mDeactivated -= value; }
		}

		/// <summary>
		/// Raised when a property on this object has a new value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add { mPropertyChanged += value; }
			remove { mPropertyChanged -= value; }
		}
		#endregion
		#endregion


		#region Private Properties

		/// <summary>
		/// Shared by all view models. It is written only under the type lock in
		/// GetPropertyChangedEventArgs.
		/// </summary>
		static Dictionary<string, PropertyChangedEventArgs> EventArgCache
		{
			get
			{
				if (mEventArgCache == null)
				{
					mEventArgCache = new Dictionary<string, PropertyChangedEventArgs>();
				}
				return mEventArgCache;
			}
		}

		/// <summary>
		/// Holds one entry per invalid property, from property name to error text. A valid property
		/// has no entry.
		/// </summary>
		Dictionary<string, string> ValidationErrors { get; set; }
		#endregion


		#region Private Static Fields

		static Dictionary<string, PropertyChangedEventArgs> mEventArgCache;
		#endregion


		#region Private Fields

		/// <summary>
		/// Хранит состояние активности текущей ViewModel
		/// </summary>
		private bool mIsActive;

		private bool mIsInitialized;
		private IList<string> mValidationPropertyNames;
		#endregion


		#region Events

		public event EventHandler<ActivationEventArgs> Activated
		{
			add { EventActivated += value; }
			remove { EventActivated -= value; }
		}

		/// <summary>
		/// The <see cref="Activated" /> event holder.
		/// </summary>
		private EventHandler<ActivationEventArgs> EventActivated =
			delegate { }; // Empty delegate avoids testing for null.
		#endregion


		#region Public Methods

		public ViewModelBase()
		{
			// Must be set before InitValidationPropertiesList, because validation relies on this
			// dictionary.
			ValidationErrors = new Dictionary<string, string>();

			InitValidationPropertiesList();
		}

		/// <summary>
		/// Gets whether or not all the properties marked with <see cref="ViewModelValidationPropertyAttribute" />
		/// are valid or not.
		/// </summary>
		/// <value>The value of this property is a shortcut for
		/// <code>String.IsNullOrEmpty(ViewModelBase.Error)</code></value>
		public bool IsValid
		{
			// True when ValidationErrors is empty, since Error then returns an empty string.
			get { return String.IsNullOrEmpty(Error); }
		}

		/// <summary>
		/// Gets the list of property names that will be validated when <see cref="Invalidate" /> is called.
		/// </summary>
		/// <value>The list of property names that will be validated when <see cref="Invalidate" /> is called.</value>
		public IList<string> ValidationPropertyNames
		{
			get
			{
				if (mValidationPropertyNames == null)
				{
					mValidationPropertyNames = new List<string>();
				}
				return mValidationPropertyNames;
			}
		}

		/// <summary>
		/// Gets the friendly name of the object.
		/// </summary>
		public virtual string DisplayName
		{
			get { return null; }
		}

		/// <summary>
		/// Gets whether or not the view model has already been initialized.
		/// </summary>
		/// <value>true if the view model has already been initialized; otherwise false.</value>
		public bool IsInitialized
		{
			get { return mIsInitialized; }
			private set
			{
				if (mIsInitialized == value)
				{
					return;
				}
				mIsInitialized = value;
				OnPropertyChanged("IsInitialized");
			}
		}

		/// <summary>
		/// Метод возвращает текст первой ошибки,
		/// возникающей при проверке одного из свойств, имя которого приведено в указанном перечислении
		/// </summary>
		/// <param name="aPropertyNames">Перечисление имен свойств</param>
		public string GetFirstValidationError(IEnumerable<string> aPropertyNames)
		{
			// A null list is treated as "no errors" rather than as a fault.
			if (aPropertyNames == null)
			{
				return String.Empty;
			}

			foreach (string name in aPropertyNames)
			{
				string error;
				// The order of the argument decides which error is reported, not the order in the
				// dictionary.
				if (ValidationErrors.TryGetValue(name, out error))
				{
					return error;
				}
			}
			return String.Empty;
		}

		/// <summary>
		///   Вызывает IDataErrorInfo валидацию для каждого имени свойства, указанного в <paramref name="aPropertyNames" />
		///   .
		///   Это полезно в тех случаях, когда одна проверка свойства должна вызываться для другого свойства.
		///   Например, пороль должен будет переобразован, если изменится имя пользователя, у которого он есть.
		/// </summary>
		/// <param name="aPropertyNames">Список имен свойств. Ноль не допускается. </param>
		/// <remarks>
		///   Если параметр <paramref name="aPropertyNames" /> равен <see langword="null" />, то возникает исключение
		///   <see
		///    	cref="System.ArgumentNullException" />
		///   .
		/// </remarks>
		public void InvalidateProperties(IEnumerable<string> aPropertyNames)
		{
			if (aPropertyNames == null)
			{
				throw new ArgumentNullException("aPropertyNames", "Имена свойств не заданы.");
			}

			foreach (string currentPropertyName in aPropertyNames)
			{
				// The true flag raises PropertyChanged for each property whose error changed, so
				// bound controls can refresh their error display.
				ValidateProperty(currentPropertyName, true);
			}
		}

		/// <summary>
		///   Вызывает IDataErrorInfo валидацию для каждого имени свойства, указанного в <paramref name="aPropertyNames" />
		///   .
		///   Это полезно в тех случаях, когда одна проверка свойства должна вызываться для другого свойства.
		///   Например, пороль должен будет переобразован, если изменится имя пользователя, у которого он есть.
		/// </summary>
		/// <param name="aPropertyNames">Список имен свойств. Ноль не допускается. </param>
		/// <remarks>
		///   Если параметр <paramref name="aPropertyNames" /> равен <see langword="null" />, то возникает исключение
		///   <see
		///    	cref="System.ArgumentNullException" />
		///   .
		/// </remarks>
		public void InvalidateProperties(params string[] aPropertyNames)
		{
			if (aPropertyNames == null)
			{
				throw new ArgumentNullException("aPropertyNames", "Имена свойств не заданы.");
			}

			InvalidateProperties((IEnumerable<string>) aPropertyNames);
		}

		/// <summary>
		///  Позволяет определить, какие из команд, доступных для вызова, должны отображаться в текущем состоянии ViewModel.
		///  По умолчанию все команды доступны для отображения.
		/// </summary>
		/// <param name="aCommand">Идентфикатор команды, возможность отображения которой проверяется</param>
		/// <returns>Возвращает true, если команда, указанная в aCommand, должна быть доступна в текущем состоянии ViewModel</returns>
		public virtual bool IsCommandVisible(string aCommand)
		{
			return true;
		}
		#endregion


		#region Properties

		/// <summary>
		/// Gets whether or not the view model is in an active state.
		/// </summary>
		/// <value>true if the view model has already been activated; otherwise false.</value>
		public bool IsActive
		{
			get { return mIsActive; }
			private set
			{
				if (mIsActive == value)
				{
					return;
				}
				mIsActive = value;
				OnPropertyChanged("IsActive");
			}
		}
		#endregion


		#region Private Methods

		void IActivate.Activate()
		{
			if (IsActive)
			{
				return;
			}

			bool initialized = false;

			if (!IsInitialized)
			{
				// Initialization is marked done before OnInitialize runs. An override that throws
				// is not retried on the next activation.
				IsInitialized = initialized = true;
				OnInitialize();
			}

			IsActive = true;
			OnActivate();

			// EventActivated always holds a delegate, so no null check is needed.
			EventActivated(this, new ActivationEventArgs {WasInitialized = initialized});
		}
		#endregion


		#region IDataErrorInfo Members

		/// <summary>
		///   Gets a message that describes any validation errors for this object.
		/// </summary>
		public virtual string Error
		{
			get
			{
				// try to return the first error encountered
				IEnumerator<KeyValuePair<string, string>> enumerator = ValidationErrors.GetEnumerator();
				if (enumerator.MoveNext())
				{
					return enumerator.Current.Value;
				}

				return String.Empty;
			}
		}

		/// <summary>
		///   Gets a message that describes any validation errors for the specified property or field.
		///   The derived classes should delegate to the
		///   <see
		///    	cref="OnValidateProperty" />
		///   method the responsibility of validating the request.
		/// </summary>
		/// <param name="aPropertyName">The name of the property to return validation results for.</param>
		/// <returns>The requested validation result.</returns>
		string IDataErrorInfo.this[string aPropertyName]
		{
			get
			{
				string error;
				if (!ValidationErrors.TryGetValue(aPropertyName, out error))
				{
					error = string.Empty;
				}
				return error;
			}
		}
		#endregion


		#region Protected Methods

		/// <summary>
		///   Invoked when this object is Initialized for the first time. Override this method to implement
		///   your own Initialization logic.
		/// </summary>
		protected virtual void OnInitialize()
		{
		}

		/// <summary>
		///   Invoked when this object is activated. Override this method to implement 
		///   your own activation logic.
		/// </summary>
		protected virtual void OnActivate()
		{
		}

		/// <summary>
		/// Invoked when this ViewModel has been initialized and bound to a UI- Container.
		/// </summary>
		protected virtual void OnViewModelInitialized()
		{
			// Checks every marked property once when the view is bound, so errors show before the
			// user edits anything.
			Invalidate();
		}

		/// <summary>
		///   Вызывается, когда изменяется значение свойства.
		///   Этот метод предоставляет место для вызова IDataErrorInfo-валидации,
		///   а также для самого события <see cref="INotifyPropertyChanged.PropertyChanged" />..
		/// </summary>
		/// <remarks>
		///   Больше не нужно вызывать OnPropertyChanged внутри сеттера.
		/// </remarks>
		/// <param name="aPropertyName">Имя изменённого свойства. </param>
		/// <exception cref="ArgumentNullException">
		///   Если параметр <paramref name="aPropertyName" />
		///   равен <see langword="null" />, то возникает исключение <see cref="ArgumentNullException" />.
		/// </exception>
		protected void OnPropertyValueChanged(string aPropertyName)
		{
			if (String.IsNullOrEmpty(aPropertyName))
			{
				throw new ArgumentNullException("aPropertyName", "Имя свойства не задано.");
			}

			// Validation runs before the notification, so bindings that read the indexer see the
			// new error state.
			ValidateProperty(aPropertyName, false);
			OnPropertyChanged(aPropertyName);
		}

		/// <summary>
		///   This method is invoked, when one of the validateable properties gets the new value and is to 
		///   be validated.
		///   The <see cref="OnPropertyValueChanged" /> method takes care about exposing and raising  the <see cref="INotifyPropertyChanged.PropertyChanged" /> event. 
		/// </summary>
		/// <remarks>
		///   This method getting the name of the property, that needs to be checked. 
		///   It mustn't make any changes in the source values. It returns the error message 
		///   <list type="bullet">
		///   	<item>
		///   		<description>
		///   			If the value of <paramref name="aPropertyName" /> is incorrect - the error message
		///   		</description>
		///   	</item>
		///   	<item>
		///   		<description>If the value of<paramref name="aPropertyName" /> is correct - <see langword="null" />
		///   		</description>
		///   	</item>
		///   </list>
		/// </remarks>
		/// <param name="aPropertyName">The name of the property to return a validation result for.</param>
		/// <returns>The error message or <see langword="null"/> if the property value is correct, according to the criterions
		/// of the validation method.</returns>
		protected virtual string OnValidateProperty(string aPropertyName)
		{
			if (String.IsNullOrEmpty(aPropertyName))
			{
				throw new ArgumentNullException("aPropertyName", "Имя свойства не задано.");
			}

			return null;
		}

		/// <summary>
		/// Запускает валидацию всех свойств, имена которых перечислены в ValidationPropertyNames
		/// </summary>
		protected internal void Invalidate()
		{
			InvalidateProperties(ValidationPropertyNames);
			// Always raises IsValid and Error, even when nothing changed.
			OnValidationErrorStatusChanged();
		}

		/// <summary>
		/// Дает возможность получить локализованное имя команды
		/// </summary>
		/// <returns>Локализованное имя команды или null в случае, если имя не должно быть переопределено</returns>
		protected internal virtual string GetLocalizedCommandText(string aUICommand)
		{
			return null;
		}

		/// <summary>
		/// Invoked when this object is deactivated. Override this method to implement
		/// your own deactivation logic.
		/// </summary>
		/// <param name="aClose">Specifies whether this object will be closed.</param>
		protected virtual void OnDeactivate(bool aClose)
		{
		}
		#endregion


		#region Private Methods

		/// <summary>
		/// Method is called every time when the view model being bound to a UI-Container.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		internal void InitializeViewModel()
		{
			OnViewModelInitialized();
		}

		void IDeactivate.Deactivate(bool aClose)
		{
			// Do not continue if already deactivated.
			if (!IsActive && !IsInitialized)
			{
				return;
			}
			// Copying the delegate first means a handler removed on another thread cannot cause a
			// null call.
			EventHandler<DeactivationEventArgs> attemptingDeactivation = mAttemptingDeactivation;
			if (attemptingDeactivation != null)
			{
				attemptingDeactivation.Invoke(this, new DeactivationEventArgs {WasClosed = aClose});
			}

			IsActive = false;
			OnDeactivate(aClose);

			EventHandler<DeactivationEventArgs> deactivated = mDeactivated;
			if (deactivated != null)
			{
				deactivated.Invoke(this, new DeactivationEventArgs {WasClosed = aClose});
			}
		}

		/// <summary>
		/// Raises the <see cref="INotifyPropertyChanged.PropertyChanged" /> event for a property.
		/// </summary>
		/// <param name="aPropertyName">The name of the property that has changed.</param>
		/// <exception cref="System.ArgumentNullException">Thrown when <paramref name="aPropertyName" /> is null.</exception>
		private void OnPropertyChanged(string aPropertyName)
		{
			if (String.IsNullOrEmpty(aPropertyName))
			{
				throw new ArgumentNullException("aPropertyName", "Имя свойства не задано.");
			}

			PropertyChangedEventHandler threadSafeCopy = mPropertyChanged;
			if (threadSafeCopy != null)
			{
				PropertyChangedEventArgs	eventArgs = GetPropertyChangedEventArgs(aPropertyName);
				threadSafeCopy(this, eventArgs);
			}
		}

		private void OnValidationErrorStatusChanged()
		{
			// These go through the validating path, but neither name is normally in
			// ValidationPropertyNames, so only PropertyChanged is raised.
			OnPropertyValueChanged("IsValid");
			OnPropertyValueChanged("Error");
		}


		/// <summary>
		///   Проверяет, есть ли у текущего типа публичное свойство с указанным именем.
		/// </summary>
		[Conditional("DEBUG")]
		private void VerifyProperty(string aPropertyName)
		{
			if (String.IsNullOrEmpty(aPropertyName))
			{
				throw new ArgumentNullException("aPropertyName", "Имя свойства не задано.");
			}

			Type type = GetType();

			PropertyInfo propInfo = type.GetProperty(aPropertyName);
			if (propInfo == null)
			{
				// The message is built but never raised, so an unknown name has no effect.
				string msg = String.Format(cErrorMessage, aPropertyName, type.FullName);
			}
		}

		private void InitValidationPropertiesList()
		{
			// Runs from the base constructor via GetType, so it picks up marked public properties
			// of the derived type too. The attribute may also come from a base class.
			MemberInfo[] propertyInfos = GetType().FindMembers(MemberTypes.Property,
			                                                  BindingFlags.Public | BindingFlags.Instance,
			                                                  ValidationPropertyMemberFilter,
			                                                  null);
			foreach (MemberInfo info in propertyInfos)
			{
				ValidationPropertyNames.Add(info.Name);
			}
		}

		private static bool ValidationPropertyMemberFilter(MemberInfo aMemberInfo, object aFilterCriteria)
		{
			return (aMemberInfo.IsDefined(typeof (ViewModelValidationPropertyAttribute), true));
		}

		private void ValidateProperty(string aPropertyName, bool aUpdatePropertyIfStatusChanged)
		{
			// Names that were never marked are ignored without any error.
			if (!ValidationPropertyNames.Contains(aPropertyName))
			{
				return;
			}

			string error = OnValidateProperty(aPropertyName);

			// The old validity is captured before the dictionary changes, so a flip between valid
			// and invalid can be detected.
			bool isValid = IsValid;
			if (String.IsNullOrEmpty(error) ? ResetPropertyValidationError(aPropertyName) : SetPropertyValidationError(aPropertyName, error))
			{
				// Notify the GUI that the validation state of the property has changed.
				if (aUpdatePropertyIfStatusChanged)
				{
					OnPropertyChanged(aPropertyName);
				}

				if (isValid != IsValid)
				{
					OnValidationErrorStatusChanged();
				}
			}
		}

		private bool SetPropertyValidationError(string aPropertyName, string aErrorText)
		{
			if (ValidationErrors.ContainsKey(aPropertyName))
			{
				// An identical message is not a change, which prevents repeated notifications.
				if (ValidationErrors[aPropertyName] == aErrorText)
				{
					return false;
				}

				ValidationErrors[aPropertyName] = aErrorText;
			}
			else
			{
				ValidationErrors.Add(aPropertyName, aErrorText);
			}
			return true;
		}

		private bool ResetPropertyValidationError(string aPropertyName)
		{
			if (ValidationErrors.ContainsKey(aPropertyName))
			{
				ValidationErrors.Remove(aPropertyName);
				return true;
			}

			return false;
		}

		private static PropertyChangedEventArgs GetPropertyChangedEventArgs(string aPropertyName)
		{
			PropertyChangedEventArgs eventArgs;

			// The cache is static and shared across threads, so access is serialized with the type
			// lock. Each property name gets one args object that is reused.
			Monitor.Enter(typeof (ViewModelBase));
			try
			{
				bool hasCachedEvent = EventArgCache.ContainsKey(aPropertyName);
				if (!hasCachedEvent)
				{
					EventArgCache.Add(aPropertyName, new PropertyChangedEventArgs(aPropertyName));
				}

				eventArgs = EventArgCache[aPropertyName];
			}
			finally
			{
				Monitor.Exit(typeof (ViewModelBase));
			}

			return eventArgs;
		}
		#endregion
	}
}

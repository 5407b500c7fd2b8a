using System;
using System.Collections.Generic;
using System.Linq;
using Ixtanix.IxleLix.Domain.Model;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;
using Ixtanix.IxleLix.Domain.Telnet;
using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;
using Ixtanix.IxleLix.Domain.WorkflowDataObjects.Application;
using Ixtanix.IxleLix.Domain.DeviceResolve;
namespace Ixtanix.IxleLix.Domain.WorkflowDataObjects {
	/// <summary>
	/// Представляет базовую модель данных сценариев настройки устройств.
	/// </summary>
	public abstract class ConfigurationScenarioModelBase {

		#region Fields.

		private bool fLastConfigurationResult = false;
		private Model.ProgressItem mConfigurationSavingProgressItem;
		private Model.ProgressItem mConnectionCheckingProgressItem;
		private Model.ProgressItem mDataCollectingProgressItem;
		private Model.NetworkDevice mDeviceToConfigure;
		private IList<ITelnetCommand> mTelnetCommands;
		private ITelnetClient mTelnetClient;
		private ProgressModel mProgressModel;
		private StepCompleteness fDataCollectingCompleteness;
		private StepCompleteness fConfigurationSavingCompleteness;
		private StepCompleteness fConnectionCheckingCompleteness;

		#endregion //Fields.

		#region Constructors.

		/// <summary>
		/// Конструктор.
		/// </summary>
		protected ConfigurationScenarioModelBase() {
			LastConfigurationResult = false;
		}

		#endregion //Constructors.

		#region Properties.

		/// <summary>
		/// Возвращает или задает устройство, которое должно быть настроено в соответствии с данной конфигурацией.
		/// </summary>
		/// <exception cref="NotSupportedException">В случае попытки установить настраиваемое устройство.</exception>
		public virtual NetworkDevice DeviceToConfigure {
			// The device is fetched lazily from the application workflow data and cached. If that
			// data has no device, null is cached and the lookup repeats on the next read.
			get {
				if (this.mDeviceToConfigure == null) {
					ApplicationWorkflowData lApplicationWorkflowData = Services.ObjectStorage.GetObject<ApplicationWorkflowData>();
					this.mDeviceToConfigure = lApplicationWorkflowData.DeviceToConfigure;
				}
				return mDeviceToConfigure;
			}
			set {
				// The setter always throws; the device can only come from the application workflow
				// data.
				throw new NotSupportedException("Setting DeviceToConfigure is not supported in ConfigurationScenarioModelBase");
			}
		}
		
		/// <summary>
		/// Возвращает список Telnet-команд настройки устройства.
		/// </summary>
		public IList<ITelnetCommand> TelnetCommands {
			get {
				if (this.mTelnetCommands == null) {
					// 60 is only the initial capacity; the list grows as needed.
					this.mTelnetCommands = new List<ITelnetCommand>(60);
				}
				return this.mTelnetCommands;
			}
		}

		/// <summary>
		/// Возвращает Telnet-клиент.
		/// </summary>
		/// <exception cref="TelnetClientException">Если не удалось создать и/или настроить Telnet-клиент.</exception>
		public ITelnetClient TelnetClient {
			get {
				// If the device becomes unknown, any cached client is disconnected and dropped, so
				// this getter returns null.
				if (this.DeviceToConfigure == null) {
					if (this.mTelnetClient != null) {
						this.mTelnetClient.Disconnect();
						this.mTelnetClient = null;
					}
				}
				else if (this.mTelnetClient == null) {
					ApplicationWorkflowData lApplicationWorkflowData = Services.ObjectStorage.GetObject<ApplicationWorkflowData>();
					// The application-level client is reused only when this object is not the
					// application data itself and that client targets this device's IP. Any other
					// case builds a new client here.
					if (this != lApplicationWorkflowData && lApplicationWorkflowData != null && lApplicationWorkflowData.TelnetClient != null && lApplicationWorkflowData.TelnetClient.HostIP == this.DeviceToConfigure.IPAddress.ToString()) {
						this.mTelnetClient = lApplicationWorkflowData.TelnetClient;
					}
					else {
						this.mTelnetClient = new TelnetClient();
						try {
							this.InitializeTelnetClient(this.mTelnetClient);
						}
						catch (NullReferenceException e) {
							this.mTelnetClient = null;
							throw new TelnetClientException("Не удалось настроить Telnet-клиент.", e);
						}
					}
				}
				return this.mTelnetClient;
			}
		}

		/// <summary>
		/// Возвращает модель прогресса.
		/// </summary>
		public ProgressModel ProgressModel {
			get {
				if (this.mProgressModel == null) {
					mProgressModel = new ProgressModel();
				}
				return mProgressModel;
			}
		}

		/// <summary>
		/// Возвращает признак успешной настройки устройства при последней попытке настройки.
		/// </summary>
		public bool LastConfigurationResult {
			get { return this.fLastConfigurationResult; }
			set { this.fLastConfigurationResult = value; }
		}
		
		/// <summary>
		/// Возвращает фабрику команд настраиваемого устройства, установка которой является обязательным условием для настройки.
		/// </summary>
		public InfoBase.CommandFactories.ICommandFactory DeviceCommandFactory {
			get {
				// Throws NullReferenceException when no device is available.
				return this.DeviceToConfigure.CommandFactory;
			}
		}

		/// <summary>
		/// Возвращает элемент модели прогресса сбора данных о текущих параметрах конфигурации устройства.
		/// </summary>
		public Model.ProgressItem DataCollectingProgressItem {
			get {
				if (mDataCollectingProgressItem == null) {
					mDataCollectingProgressItem = new ProgressItem() {
						Status = ProgressItemStatusEnum.Executing,
						Text = Resources.Localizable.DataCollecting
					};
				}
				return mDataCollectingProgressItem;
			}
		}

		/// <summary>
		/// Возвращает элемент модели прогресса сохранения новой конфигурации устройства.
		/// </summary>
		public Model.ProgressItem ConfigurationSavingProgressItem {
			get {
				if (mConfigurationSavingProgressItem == null) {
					mConfigurationSavingProgressItem = new ProgressItem() {
						Status = ProgressItemStatusEnum.Executing,
						Text = Resources.Localizable.ConfigurationSaving
					};
				}
				return mConfigurationSavingProgressItem;
			}
		}

		/// <summary>
		/// Возвращает элемент модели прогресса проверки соединения с Интернетом устройства, выполняемой после его настройки.
		/// </summary>
		public Model.ProgressItem ConnectionCheckingProgressItem {
			get {
				if (mConnectionCheckingProgressItem == null) {
					mConnectionCheckingProgressItem = new ProgressItem() {
						Status = ProgressItemStatusEnum.Executing,
						Text = Resources.Localizable.ConnectionChecking
					};
				}
				return mConnectionCheckingProgressItem;
			}
		}

		/// <summary>
		/// Возвращает или задает признак успешного завершения фазы сбора данных о текущих параметрах конфигурации устройства.
		/// </summary>
		public StepCompleteness DataCollectingCompleteness {
			get { return this.fDataCollectingCompleteness; }
			private set { this.fDataCollectingCompleteness = value; }
		}

		/// <summary>
		/// Возвращает или задает признак успешного завершения фазы сохранения новой конфигурации устройства.
		/// </summary>
		public StepCompleteness ConfigurationSavingCompleteness {
			get { return this.fConfigurationSavingCompleteness; }
			private set { this.fConfigurationSavingCompleteness = value; }
		}
		
		/// <summary>
		/// Возвращает или задает признак успешного завершения фазы проверки соединения с Интернетом устройства.
		/// </summary>
		public StepCompleteness ConnectionCheckingCompleteness {
			get { return this.fConnectionCheckingCompleteness; }
			private set { this.fConnectionCheckingCompleteness = value; }
		}

		#endregion //Properties.

		#region Methods.

		/// <summary>
		/// Обновляет текущее состояние сценария настройки и возвращает список актуальных проблем настройки, обнаруженных для поддерживаемых сценариев на устройстве.
		/// </summary>
		/// <exception cref="NullReferenceException">Если устройство не установлено.</exception>
		/// <exception cref="NullReferenceException">Если не установлен Telnet-клиент.</exception>
		public void RefreshConfigurtionScenarioProblemState() {

			if (this.DeviceToConfigure == null) {
				throw new NullReferenceException("Настраиваемое устройство не установлено.");
			}

			if (this.TelnetClient == null) {
				throw new NullReferenceException("Telnet-клиент не установлен.");
			}

			// Если Telnet-соединение отсутствует, вычиление текущего состояния сценария невозможно.
			if (!this.TelnetClient.IsConnectionAlive) {
				return;
			}

			IDeviceConfigurationInspectorFactory lDeviceConfigurationInspectorFactory = new DeviceConfigurationInspectorFactory();
			IDeviceConfigurationInspector lDeviceConfigurationInspector = lDeviceConfigurationInspectorFactory.GetInspector(this.DeviceToConfigure, this.TelnetClient);

			// Если инспектора для конкретного устройства нет, вычиление текущего состояния сценария невозможно.
			if (lDeviceConfigurationInspector == null) {
				return;
			}

			InspectionDetails lInspectionDetails = lDeviceConfigurationInspector.Validate();

			// Every scenario is overwritten: those without an inspector message get null, which
			// clears any earlier problem text.
			foreach (InfoBase.SupportedDevices.IConfigurationScenario lConfigurationScenario in this.DeviceToConfigure.ConfigurationScenarios) {
				string lMessage = lInspectionDetails.Messages.ContainsKey(lConfigurationScenario.ConfigurationScenarioType) ? lInspectionDetails.Messages[lConfigurationScenario.ConfigurationScenarioType] : null;
				lConfigurationScenario.ConfigurationProblems = lMessage;
			}
		}

		#region Data collecting.

		/// <summary>
		/// Инициализирует состояние прогресса отработки WiFi сценария фазой сбора данных о параметрах конфигурации устройства.
		/// </summary>
		public void StartDataCollecting() {

			// Обеспечиваем добавление в модель прогресса экземпляров элементов прогресса, которые мы собираемся использовать.
			this.EnsureAllProgressItemsInList();

			// Принудительно сбрасываем состояние элементов прогресса.
			this.ConfigurationSavingProgressItem.Status = ProgressItemStatusEnum.NotExecuted;
			this.ConnectionCheckingProgressItem.Status = ProgressItemStatusEnum.NotExecuted;

			// Отмечаем, что сбор данных находится в процессе выполнения.
			this.DataCollectingProgressItem.Status = ProgressItemStatusEnum.Executing;
			this.DataCollectingCompleteness = StepCompleteness.Unfinished;

		}

		/// <summary>
		/// Обновляет состояние прогресса отработки WiFi сценария фазой сбора данных о параметрах конфигурации устройства с учетом того, что закончилась успешно.
		/// </summary>
		public void SucceedDataCollecting() {
			this.DataCollectingProgressItem.Status = ProgressItemStatusEnum.Succeeded;
			this.DataCollectingCompleteness = StepCompleteness.Successful;
		}

		/// <summary>
		/// Обновляет состояние прогресса отработки WiFi сценария фазой сбора данных о параметрах конфигурации устройства с учетом того, что закончилась аварийно.
		/// </summary>
		public void FailDataCollecting() {
			this.DataCollectingProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
			this.DataCollectingCompleteness = StepCompleteness.Failed;
		}

		#endregion //Data collecting.

		#region Configuration saving.

		/// <summary>
		/// Инициализирует состояние прогресса отработки WiFi сценария фазой сохранения параметров конфигурации устройства.
		/// </summary>
		public void StartConfigurationSaving() {

			// Обеспечиваем добавление в модель прогресса экземпляров элементов прогресса, которые мы собираемся использовать.
			this.EnsureAllProgressItemsInList();

			// Принудительно сбрасываем состояние элементов прогресса.
			if (this.DataCollectingProgressItem.Status == ProgressItemStatusEnum.NotExecuted || this.DataCollectingProgressItem.Status == ProgressItemStatusEnum.Executing) {
				this.DataCollectingProgressItem.Status = ProgressItemStatusEnum.Succeeded;
			}
			this.ConnectionCheckingProgressItem.Status = ProgressItemStatusEnum.NotExecuted;

			// Отмечаем, что сохранение конфигурации находится в процессе выполнения.
			this.ConfigurationSavingProgressItem.Status = ProgressItemStatusEnum.Executing;
			this.ConfigurationSavingCompleteness = StepCompleteness.Unfinished;

		}

		/// <summary>
		/// Обновляет состояние прогресса отработки WiFi сценария фазой сохранения параметров конфигурации устройства с учетом того, что закончилась успешно.
		/// </summary>
		public void SucceedConfigurationSaving() {
			this.ConfigurationSavingProgressItem.Status = ProgressItemStatusEnum.Succeeded;
			this.ConfigurationSavingCompleteness = StepCompleteness.Successful;
		}

		/// <summary>
		/// Обновляет состояние прогресса отработки WiFi сценария фазой сохранения параметров конфигурации устройства с учетом того, что закончилась аварийно.
		/// </summary>
		public void FailConfigurationSaving() {
			this.ConfigurationSavingProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
			this.ConfigurationSavingCompleteness = StepCompleteness.Failed;
		}

		#endregion //Configuration saving.

		#region Connection checking.

		/// <summary>
		/// Инициализирует состояние прогресса отработки WiFi сценария фазой проверки соединения с Интернетом, выполняемой после настройки устройства.
		/// </summary>
		public void StartConnectionChecking() {

			// Обеспечиваем добавление в модель прогресса экземпляров элементов прогресса, которые мы собираемся использовать.
			this.EnsureAllProgressItemsInList();

			// Принудительно сбрасываем состояние элементов прогресса.
			if (this.DataCollectingProgressItem.Status == ProgressItemStatusEnum.NotExecuted || this.DataCollectingProgressItem.Status == ProgressItemStatusEnum.Executing) {
				this.DataCollectingProgressItem.Status = ProgressItemStatusEnum.Succeeded;
			}
			if (this.ConfigurationSavingProgressItem.Status == ProgressItemStatusEnum.NotExecuted || this.ConfigurationSavingProgressItem.Status == ProgressItemStatusEnum.Executing) {
				this.ConfigurationSavingProgressItem.Status = ProgressItemStatusEnum.Succeeded;
			}

			// Отмечаем, что проверка соединения с Интернетом находится в процессе выполнения.
			this.ConnectionCheckingProgressItem.Status = ProgressItemStatusEnum.NotExecuted;
			this.ConnectionCheckingProgressItem.Status = ProgressItemStatusEnum.Executing;
			this.ConnectionCheckingCompleteness = StepCompleteness.Unfinished;

		}

		/// <summary>
		/// Обновляет состояние прогресса отработки WiFi сценария фазой проверки соединения с Интернетом с учетом того, что закончилась успешно.
		/// </summary>
		public void SucceedConnectionChecking() {
			this.ConnectionCheckingProgressItem.Status = ProgressItemStatusEnum.Succeeded;
			this.ConnectionCheckingCompleteness = StepCompleteness.Successful;
		}

		/// <summary>
		/// Обновляет состояние прогресса отработки WiFi сценария фазой проверки соединения с Интернетом с учетом того, что закончилась аварийно.
		/// </summary>
		public void FailConnectionChecking() {
			this.ConnectionCheckingProgressItem.Status = ProgressItemStatusEnum.FailedWithError;
			this.ConnectionCheckingCompleteness = StepCompleteness.Failed;
		}

		#endregion //Connection checking.

		#region Helper methods.

		/// <summary>
		/// Обеспечивает добавление в модель прогресса экземпляров всех используемых элементов прогресса.
		/// </summary>
		private void EnsureAllProgressItemsInList() {
			// Contains prevents duplicates when several phases are started on the same model.
			if (!this.ProgressModel.ProgressItems.Contains(this.DataCollectingProgressItem)) {
				this.ProgressModel.ProgressItems.Add(this.DataCollectingProgressItem);
			}
			if (!this.ProgressModel.ProgressItems.Contains(this.ConfigurationSavingProgressItem)) {
				this.ProgressModel.ProgressItems.Add(this.ConfigurationSavingProgressItem);
			}
			if (!this.ProgressModel.ProgressItems.Contains(this.ConnectionCheckingProgressItem)) {
				this.ProgressModel.ProgressItems.Add(this.ConnectionCheckingProgressItem);
			}
		}

		/// <summary>
		/// Настраивает Telnet-клиент в целях работы со сценарием настройки устройства, представленного контекстом данных.
		/// </summary>
		/// <param name="aTelnetClient">Telnet-клиент, который требуется настроить. Не может быть пустой ссылкой.</param>
		/// <exception cref="NullReferenceException">Если учетная запись пользователя устройства не установлена.</exception>
		/// <exception cref="NullReferenceException">Если пароль учетной записи пользователя устройством не установлен.</exception>
		/// <exception cref="NullReferenceException">Если адрес настраиваемого устройства не установлен.</exception>
		private void InitializeTelnetClient(ITelnetClient aTelnetClient) {

			// Credentials and address are checked before anything is set, so a failed check leaves
			// the client untouched.
			if (string.IsNullOrEmpty(this.DeviceToConfigure.Login)) {
				throw new NullReferenceException("Учётная запись пользователя устройства не установлена.");
			}

			if (string.IsNullOrEmpty(this.DeviceToConfigure.Password)) {
				throw new NullReferenceException("Пароль учётной записи пользователя устройством не установлена.");
			}

			if (this.DeviceToConfigure.IPAddress == null) {
				throw new NullReferenceException("Адрес настраиваемого устройства не установлен.");
			}

			// The client accepts any of these prompt spellings. The port is fixed at 23, the
			// standard Telnet port.
			aTelnetClient.SetLoginPrompts(new[] { "Login:", "login:" });
			aTelnetClient.SetPasswordPrompts(new[] { "Password:", "password:", "Password :", "password :" });

			aTelnetClient.HostIP = this.DeviceToConfigure.IPAddress.ToString();
			aTelnetClient.HostPort = 23;
			aTelnetClient.Login = this.DeviceToConfigure.Login;
			aTelnetClient.Password = this.DeviceToConfigure.Password;

		}

		#endregion //Helper methods.


		#endregion //Methods.

	}
}

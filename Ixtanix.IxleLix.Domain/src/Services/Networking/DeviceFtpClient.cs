using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;


namespace Ixtanix.IxleLix.Domain.Services.Networking
{

	#region public class DeviceFtpClient
	/// <summary>
	/// FTP client for one device in active mode. The device connects back to a listener that this
	/// class opens for each transfer. Call Connect before any transfer. CloseAndFree resets every
	/// field, so Connect can be called again afterwards.
	/// </summary>
	public class DeviceFtpClient : IDisposable
	{
		#region Constants

		/// <summary>
		/// Время ожидания подключения потока данных, милисекунд
		/// </summary>
		private const int cDataStreamConnectionTimeout = 10000;

		/// <summary>
		/// Размер буфера
		/// </summary>
		private const int cFileBufferLength = 32768;

		/// <summary>
		/// Время ожидания потоков данных, милисекунд
		/// </summary>
		private const int cStreamTimeout = 2000;

		/// <summary>
		/// Команда передачи данных бинарным типом и он же по умолчанию
		/// </summary>
		private const string cCommandBinaryTransfer = "TYPE I";

		/// <summary>
		/// шаблон команды получения файла
		/// </summary>
		private const string cCommandGetFile = "RETR {0}";

		/// <summary>
		/// Шаблон команды посылки пароля авторизации
		/// </summary>
		private const string cCommandPassword = "PASS {0}";

		/// <summary>
		/// Шаблон команды указания порта для передачи данных
		/// </summary>
		private const string cCommandPort = "PORT {0},{1},{2}";

		/// <summary>
		/// Команда отключения
		/// </summary>
		private const string cCommandQuit = "QUIT";

		/// <summary>
		/// Шаблон команды отправки файла
		/// </summary>
		private const string cCommandStorFile = "STOR {0}";
		/// <summary>
		/// Шаблон команды посылки имени пользователя
		/// </summary>
		private const string cCommandUsername = "USER {0}";

		#endregion // Constants

		#region Поля
		/// <summary>
		/// Параметры хоста
		/// </summary>
		private Uri mHostUri;

		/// <summary>
		/// Поток управления для чтения с устройства
		/// </summary>
		private StreamReader mControlReader;

		/// <summary>
		/// Поток данных для чтения с устройства
		/// </summary>
		private NetworkStream mControlStream;

		/// <summary>
		/// Поток управления для записи на устройство
		/// </summary>
		private StreamWriter mControlWriter;

		/// <summary>
		/// Поток данных
		/// </summary>
		private NetworkStream mDataStream;

		/// <summary>
		/// Признак, открыто ли подключение к устройству
		/// </summary>
		private bool mIsConnected = false;

		/// <summary>
		/// Клиентское подключение сокета управления к устройству
		/// </summary>
		private TcpClient mTcpControlClient;

		/// <summary>
		/// Сокет для приема данных
		/// </summary>
		private TcpClient mTcpDataClient;

		/// <summary>
		/// Сокет для сервера для получения данных, примает входящее подключение на локальном ip подключения управления
		/// </summary>
		private TcpListener mTcpDataListener;

		/// <summary>
		/// Метод обратного вызова для приёма входящих соединений
		/// </summary>
		private static AsyncCallback sAcceptTcpClientCallback;

		#endregion // Поля


		#region Конструктор(ы)
		/// <summary>
		/// The URI must use the ftp scheme and a non-zero port. Login and password come from the
		/// URI's user info, written as "login:password".
		/// </summary>
		public DeviceFtpClient(Uri aUri)
		{
			if (aUri == null)
			{
				throw new ArgumentNullException("aUri");
			}
			if (aUri.Port == 0)
			{
				throw new ArgumentException("Порт подключения не задан.", "aUri");
			}
			if (aUri.Scheme != "ftp")
			{
				throw new ArgumentException("Протокол подключения не FTP.", "aUri");
			}

			HostUri = aUri;
		}
		#endregion // Конструктор(ы)

		#region Свойства
		/// <summary>
		/// Параметры хоста
		/// </summary>
		private Uri HostUri
		{
			get => mHostUri;
			set => mHostUri = value;
		}
		/// <summary>
		/// Поток управления для чтения с устройства
		/// </summary>
		private StreamReader ControlReader
		{
			get => mControlReader;
			set => mControlReader = value;
		}

		/// <summary>
		/// Поток данных для чтения с устройства
		/// </summary>
		private NetworkStream ControlStream
		{
			get => mControlStream;
			set => mControlStream = value;
		}

		/// <summary>
		/// Поток управления для записи на устройство
		/// </summary>
		private StreamWriter ControlWriter
		{
			get => mControlWriter;
			set => mControlWriter = value;
		}

		/// <summary>
		/// Поток данных
		/// </summary>
		private NetworkStream DataStream
		{
			get => mDataStream;
			set => mDataStream = value;
		}

		/// <summary>
		/// Признак, открыто ли подключение к устройству
		/// </summary>
		private bool IsConnected
		{
			get => mIsConnected;
			set => mIsConnected = value;
		}

		/// <summary>
		/// Сокет для доступа к потоку управления
		/// </summary>
		private TcpClient TcpControlClient
		{
			get => mTcpControlClient;
			set => mTcpControlClient = value;
		}

		/// <summary>
		/// Сокет для приема данных
		/// </summary>
		private TcpClient TcpDataClient
		{
			get => mTcpDataClient;
			set => mTcpDataClient = value;
		}

		/// <summary>
		/// Сокет для сервера получения данных.
		/// </summary>
		private TcpListener TcpDataListener
		{
			get => mTcpDataListener;
			set => mTcpDataListener = value;
		}
		#endregion // Свойства

		#region Открытые методы
		public void Connect()
		{
			try
			{
				// If the socket fails, FailedConnection drops the half-built control objects, so
				// SendCommand later reports that Connect was not called.
				TcpControlClient = new TcpClient(HostUri.Host, HostUri.Port);
				ControlStream = TcpControlClient.GetStream();
				ControlStream.ReadTimeout = cStreamTimeout;
				ControlStream.WriteTimeout = cStreamTimeout;
			}
			catch (SocketException e)
			{
				FailedConnection();
				throw new DeviceFtpClientException("Failed to initialize connection", e);
			}

			ControlWriter = new StreamWriter(ControlStream, Encoding.ASCII);
			ControlReader = new StreamReader(ControlStream, Encoding.ASCII);

			// The device sends a greeting when the connection opens. It is read before USER so
			// that it is not taken as the reply to a later command.
			ReceiveStatus();

			string[] loginPassword = null;
			if (!string.IsNullOrEmpty(HostUri.UserInfo))
			{
				// The user info must split into exactly two parts. A value with no colon, or with
				// a second colon, is rejected.
				loginPassword = HostUri.UserInfo.Split(new[] { ":" }, StringSplitOptions.None);
				if (loginPassword.Length != 2)
				{
					throw new DeviceFtpClientException("Не удалось получить имя пользователя и пароль. Возможно строка URI сформирована неверно.");
				}
			}

			if (loginPassword != null)
			{
				SendCommand(string.Format(cCommandUsername, loginPassword[0]));
				SendCommand(string.Format(cCommandPassword, loginPassword[1]));
			}

			// Binary type, so file bytes pass through unchanged.
			SendCommand(cCommandBinaryTransfer);

			// Set only after login and TYPE have been sent, so transfers stay refused if any
			// earlier step throws.
			IsConnected = true;
		}

		public string DownloadFile(string aSourceFileName, string aTargetFilePath)
		{
			if (string.IsNullOrEmpty(aSourceFileName))
			{
				throw new ArgumentNullException("aSourceFileName");
			}

			if (string.IsNullOrEmpty(aTargetFilePath))
			{
				throw new ArgumentNullException("aTargetFilePath");
			}

			string targetDir = Path.GetDirectoryName(aTargetFilePath);
			if (targetDir != null && !Directory.Exists(targetDir))
			{
				throw new ArgumentException(string.Format("Папка '{0}', в которой должен быть для сохранён загруженный файл не существует.", targetDir), "aTargetFilePath");
			}

			if (!IsConnected)
			{
				throw new DeviceFtpClientException("FTP подключение не установлено. Перед началом загрузки файла необходимо выполнить метод Connect.");
			}

			try
			{
				// The listener must be running and announced with PORT before RETR, because the
				// device connects to that port to send the file.
				InitializeDataListener();

				SendCommand(string.Format(cCommandGetFile, aSourceFileName));

				try
				{
					InitializeDataStream();

					var currentTimeout = 0;
					// Polls in 10 ms steps for up to cStreamTimeout (2000 ms). If nothing arrives,
					// the loop gives up and no local file is created or overwritten.
					while (!DataStream.DataAvailable)
					{
						Thread.Sleep(10);
						currentTimeout += 10;
						if (currentTimeout > cStreamTimeout)
						{
							Logger.Write("Поток данных не содержит данных.");
							break;
						}
					}

					if (DataStream.DataAvailable)
					{
						using (var sw = new FileStream(aTargetFilePath, FileMode.Create, FileAccess.Write))
						{
							var buffer = new byte[cFileBufferLength];
							int bytesSize;
							// Reads until Read returns 0, which means the device has closed the
							// data connection at the end of the file.
							while ((bytesSize = DataStream.Read(buffer, 0, buffer.Length)) > 0)
							{
								sw.Write(buffer, 0, bytesSize);
							}
							sw.Close();
						}
					}

					// The reply that follows the transfer is returned to the caller as raw text.
					var serverStatus = ReceiveStatus();

					return serverStatus;
				}
				finally
				{
					// Если не закрыть потоки 
					// возникнет исключение "Unable to accept a data connection." при повторном обращении к ftp
					// Scenario:
					// 1. Создание FTPс использованием 'NetworkDeviceServicesFacade.Get' экземпляра DeviceFtpClient в потоке UI;
					// 2. Новый поток где вызывается DeviceFtpClient.ConnectDownloadDisconnect;
					// 3. В ConnectDownloadDisconnect вызывается Open, DownloadFile и Close последовательно, после в потоке UI обновляются данные;
					// 4. Вызывается повторно ConnectDownloadDisconnect - Close - Connect - DownloadFile, в результате возникает ошибка "Unable to accept a data connection."
					// Я понял так, что из-за не закрытых потоков во время Close, идёт проблема на уровне TCP сокета. https://serverfault.com/questions/329845/how-to-forcibly-close-a-socket
					if (TcpDataClient != null)
					{
						TcpDataClient.Close();
					}

					if (DataStream != null)
					{
						DataStream.Dispose();
					}
				}
			}
			catch (UnauthorizedAccessException e)
			{
				throw new DeviceFtpClientException(string.Format("Не хватает прав для записи в файл '{0}'.", aTargetFilePath), e);
			}
			catch (IOException e)
			{
				throw new DeviceFtpClientException(string.Format("Не удалось загрузить файл '{0}' с устройства.", aSourceFileName), e);
			}
			catch (SocketException e)
			{
				throw new DeviceFtpClientException(string.Format("Не удалось загрузить файл '{0}' с устройства.", aSourceFileName), e);
			}
			finally
			{
				// The listener is stopped and cleared after every transfer, whatever the outcome.
				// The next transfer then gets a new port.
				TcpDataListener.Stop();
				TcpDataListener = null;
			}
		}

		public void UploadFile(string aFilePath, string aRemoteFileName)
		{
			if (aFilePath == null)
			{
				throw new ArgumentNullException("aFilePath");
			}

			if (aRemoteFileName == null)
			{
				throw new ArgumentNullException("aRemoteFileName");
			}

			if (!File.Exists(aFilePath))
			{
				throw new ArgumentException("Файл не найден", aFilePath);
			}

			if (!IsConnected)
			{
				throw new DeviceFtpClientException("FTP подключение не установлено. Перед началом загрузки файла необходимо выполнить метод Connect.");
			}

			// At most three attempts are made. Each attempt opens its own listener and data
			// connection through TryUploadFile.
			var attemptNumber = 1;
			while (attemptNumber <= 3)
			{
				try
				{
					TryUploadFile(aFilePath, aRemoteFileName);
					Logger.Write(string.Format("Попытка #{0} залить файд '{1}' удалась.", attemptNumber, aRemoteFileName));
					break;
				}
				catch (DeviceFtpClientException e)
				{
					// Every failed attempt is logged with its number before the next one starts.
					Logger.Write(string.Format("Попытка #{0} из {1} загрузить файл '{2}' на устройство не удалась.", attemptNumber, 3, aRemoteFileName));								
					if (attemptNumber >= 3)
					{
						Logger.Write(string.Format("Количество попыток загрузить файл '{0}' на устройство превысило максимальное.", aRemoteFileName));
						throw;					
					}
				}
				finally
				{
					attemptNumber++;
				}
			}
		}

		public void Disconnect()
		{
			if (!IsConnected)
			{
				return;
			}

			try
			{
				// A failure while sending QUIT is only logged. Resources are released regardless.
				SendCommand(cCommandQuit);
			}
			catch (DeviceFtpClientException e)
			{
				ExceptionHandlingPolicy.LogException(e);
			}
			CloseAndFree();
		}

		/// <summary>
		/// Releases resources without sending QUIT.
		/// </summary>
		public void Dispose()
		{
			CloseAndFree();
		}

		private void TryUploadFile(string aFilePath, string aRemoteFileName)
		{
			try
			{
				InitializeDataListener();

				// STOR is sent after PORT, so the device connects to the listener that is already
				// running.
				SendCommand(string.Format(cCommandStorFile, aRemoteFileName));

				try
				{
					InitializeDataStream();

					using (FileStream sr = File.OpenRead(aFilePath))
					{
						var buffer = new byte[cFileBufferLength];
						while (true)
						{
							var bytesSize = sr.Read(buffer, 0, buffer.Length);

							if (bytesSize == 0)
							{
								break;
							}

							DataStream.Write(buffer, 0, bytesSize);
						}

						// Closing the data stream marks the end of the file for the device.
						DataStream.Flush();
						DataStream.Close();
					}
				}
				finally
				{
					// Если не закрыть потоки 
					// возникнет исключение "Unable to accept a data connection." при повторном обращении к ftp
					// Scenario:
					// 1. Создание FTPс использованием 'NetworkDeviceServicesFacade.Get' экземпляра DeviceFtpClient в потоке UI;
					// 2. Новый поток где вызывается DeviceFtpClient.ConnectDownloadDisconnect;
					// 3. В ConnectDownloadDisconnect вызывается Open, DownloadFile и Close последовательно, после в потоке UI обновляются данные;
					// 4. Вызывается повторно ConnectDownloadDisconnect - Close - Connect - DownloadFile, в результате возникает ошибка "Unable to accept a data connection."
					// Я понял так, что из-за не закрытых потоков во время Close, идёт проблема на уровне TCP сокета. https://serverfault.com/questions/329845/how-to-forcibly-close-a-socket
					if (TcpDataClient != null)
					{
						TcpDataClient.Close();
					}

					if (DataStream != null)
					{
						DataStream.Dispose();
					}
				}
			}
			catch (UnauthorizedAccessException e)
			{
				throw new DeviceFtpClientException(string.Format("Не хватает прав для работы с файлом '{0}'.", aFilePath), e);
			}
			catch (IOException e)
			{
				throw new DeviceFtpClientException(string.Format("Не удалось переслать файл '{0}' .", aFilePath), e);
			}
			catch (SocketException e)
			{
				throw new DeviceFtpClientException(string.Format("Не удалось переслать файл '{0}'.", aFilePath), e);
			}
			finally
			{
				TcpDataListener.Stop();
				TcpDataListener = null;
			}
		}

		#endregion // Открытые методы

		#region Закрытые методы
		/// <summary>
		/// Отправка команды в поток управления
		/// </summary>
		private void SendCommand(string aCommand)
		{
			// The command is masked before logging, so the password never reaches the log, not
			// even in the error message.
			var commandForLog = MaskCommand(aCommand);
			Logger.Write(string.Format("DeviceFtpClient.SendCommand: {0}", commandForLog));
			if (ControlWriter == null)
			{
				throw new DeviceFtpClientException("DeviceFtpClient.Connect() не вызван. Соединение отсутствует.");
			}
			try
			{
				// Every command is followed by reading its reply, so replies stay paired with
				// their commands and do not pile up in the control stream.
				ControlWriter.WriteLine(aCommand);
				ControlWriter.Flush();

				var status = ReceiveStatus();
				if (status.Length > 0 && (status[0] == '4' || status[0] == '5'))
				{
					throw new DeviceFtpClientException(string.Format("Устройство отклонило команду '{0}': {1}", commandForLog, status.Trim()));
				}
			}
			catch (IOException e)
			{
				throw new DeviceFtpClientException(string.Format("Не удалось послать команду '{0}' в поток управления.", commandForLog), e);
			}
		}

		/// <summary>
		/// Представление команды для журнала: пароль заменяется звёздочками
		/// </summary>
		private static string MaskCommand(string aCommand)
		{
			// Formatting with an empty argument gives the prefix "PASS ". Any command starting
			// with it is logged as "PASS ***".
			var passwordPrefix = string.Format(cCommandPassword, string.Empty);
			if (aCommand != null && aCommand.StartsWith(passwordPrefix, StringComparison.Ordinal))
			{
				return string.Format(cCommandPassword, "***");
			}

			return aCommand;
		}

		/// <summary>
		/// Прием статуса от устройства
		/// </summary>
		private string ReceiveStatus()
		{
			string buffer;
			var status = new StringBuilder();
			do
			{
				try
				{
					// A read error, including the 2000 ms control-stream timeout, ends the loop.
					// The lines collected so far are returned.
					buffer = ControlReader.ReadLine();
				}
				catch (Exception e)
				{
					Logger.Write(string.Format("Не удалось считать информацию из потока управления: {0}", e.Message));					
					break;
				}

				if (buffer == null)
				{
					break;
				}

				status.AppendLine(buffer);
			}
			while (buffer.Length < 3 || (buffer.Length != 3 && buffer[3] == '-'));

			var result = status.ToString();
			Logger.Write(string.Format("DeviceFtpClient.ReceiveStatus: {0}", result));

			return result;
		}

		/// <summary>
		/// Обработка неудачного подключения
		/// </summary>
		private void FailedConnection()
		{
			if (ControlStream != null)
			{
				ControlStream.Dispose();
			}

			ControlStream = null;
			TcpControlClient = null;
			ControlWriter = null;
			ControlReader = null;
		}

		/// <summary>
		/// Иицилизация потока для приема данных
		/// </summary>
		private void InitializeDataListener()
		{
			// The data listener binds to the local address of the control connection, so the
			// device can reach it over the same interface.
			var localIp = (IPEndPoint) TcpControlClient.Client.LocalEndPoint;	
			// Для приема подключения монтруем сокет на том интерфейсе, через который идет соединение.
			// 0 -- это порт заглушка. Если у вас USBLAN на ipv4 - 192.168.123.135
			// то сокет смонтируется 192.168.123.135:XXXXX.
			// см. https://learn.microsoft.com/en-us/dotnet/framework/network-programming/network-addresses

			try
			{
				// Port 0 lets the system pick a free port, which is then read back from
				// LocalEndpoint.
				TcpDataListener = new TcpListener(localIp.Address, 0);
				TcpDataListener.Start();
			}
			catch (SocketException e)
			{
				TcpDataListener = null;
				throw new DeviceFtpClientException("Не удалось инициализировать TcpListener для приема данных.", e);
			}

			// Клиент цепляется на тот порт, который мы получаем при запуске приёмника. 
			// см. https://learn.microsoft.com/en-us/dotnet/api/system.net.sockets.tcplistener.localendpoint
			var localEndpoint = (IPEndPoint) TcpDataListener.LocalEndpoint;
			var port = localEndpoint.Port;
                	
			// PORT carries the port as two bytes. For example, 50000 becomes 195 (195 * 256 =
			// 49920) and 80 (50000 - 49920).
			var quotientPort = port / 256;
            var divisionRemainderPort = port - quotientPort * 256;
                   
            // Dots become commas, so the command is written as four IPv4 octets followed by the
            // two port bytes.
            var ip = localIp.Address.ToString().Replace(".", ",");
            var ftpCommand = string.Format(cCommandPort, ip, quotientPort, divisionRemainderPort);
            SendCommand(ftpCommand);
		}
                
		/// <summary>
		/// Иицилизация потока для приема данных
		/// </summary>
		private void InitializeDataStream()
		{
			// The callback is empty. Completion is detected through the wait handle below.
			var ar = TcpDataListener.BeginAcceptTcpClient(aResult => // делегат обратного вызова
				  {
				  }, null); // параметры обратного вызова

			if (!ar.CompletedSynchronously)
			{
				// Waits up to cDataStreamConnectionTimeout (10000 ms) for the device to connect to
				// the listener.
				var dataConnectionOk = ar.AsyncWaitHandle.WaitOne(cDataStreamConnectionTimeout);

				if (!dataConnectionOk)
				{
					throw new DeviceFtpClientException(string.Format("В заданное время '{0}' не удалось установить подключение для передачи данных.", cDataStreamConnectionTimeout));
				}
			}
			
			// Runs only after the accept has completed, so EndAcceptTcpClient does not block here.
			TcpDataClient = TcpDataListener.EndAcceptTcpClient(ar);
			try
			{
				DataStream = TcpDataClient.GetStream();
				DataStream.ReadTimeout = cStreamTimeout;
				DataStream.WriteTimeout = cStreamTimeout;
			}
			catch (SocketException e)
			{				
				throw new DeviceFtpClientException("Не удалось установить подключение для передачи данных.", e);
			}
		}

		/// <summary>
		/// Закрытие и освобождение ресурсов
		/// </summary>
		private void CloseAndFree()
		{
			// Cleared first, so transfers are refused even if closing one of the objects below
			// throws.
			IsConnected = false;

			if (ControlWriter != null)
			{
				ControlWriter.Close();
			}
			if (ControlReader != null)
			{
				ControlReader.Close();
			}
			if (ControlStream != null)
			{
				ControlStream.Close();
				ControlStream.Dispose();
			}
			if (TcpControlClient != null)
			{
				TcpControlClient.Close();
			}			

			if (TcpDataListener != null)
			{
				TcpDataListener.Stop();
				if (TcpDataListener.Server != null)
				{					
					TcpDataListener.Stop();					
				}
			}
			if (TcpDataClient != null)
			{
				TcpDataClient.Close();
			}

			// Fields are set to null so that a later Connect starts from scratch. Repeated calls
			// skip the objects that are already gone.
			TcpControlClient = null;
			ControlStream = null;
			ControlWriter = null;
			ControlReader = null;

			TcpDataListener = null;
			TcpDataClient = null;
			DataStream = null;
		}

		#endregion // Закрытые методы

	}
	#endregion // public class DeviceFtpClient

}

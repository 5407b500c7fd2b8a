using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Data.EntityClient;
using System.Data.Mapping;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices.Database
{
  /// <summary>
  /// Репозиторий поддерживаемых устройств, которые хранятся в базе данных.
  /// </summary>
  public sealed class DatabaseSupportedDevicesRepository : ISupportedDevicesRepository
  {
    #region Private Properties

    /// <summary>
    /// Объект для синхронизации доступа к состоянию объекта.
    /// </summary>
    private readonly object _syncRoot = new object();

    #endregion

    #region Constructor

    /// <summary>
    /// Создает экземпляр класса <see cref="DatabaseSupportedDevicesRepository"/>.
    /// </summary>
    /// <exception cref="ArgumentNullException">
    /// Когда параметр <paramref name="aSupportedDevicesEntities"/> не задан.</exception>
    public DatabaseSupportedDevicesRepository(
      SupportedDevicesEntities aSupportedDevicesEntities)
    {
      // A null context is refused here so that every later load can rely on it being set.
      if (aSupportedDevicesEntities == null)
        throw new ArgumentNullException("aSupportedDevicesEntities");

      SupportedDevicesEntities = aSupportedDevicesEntities;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Возвращает информацию о поддерживаемом устройстве по модели устройства.
    /// </summary>
    /// <param name="aProductModel">Модель устройства.</param>
    /// <returns>
    /// Объект <see cref="ISupportedDevice" /> с информацией
    /// о поддерживаемом устройстве.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// Когда не задан параметр <paramref name="aProductModel"/>.</exception>
    public ISupportedDevice GetDeviceInfo(string aProductModel)
    {
      #region Проверка условий

      // An empty model is refused as well as null, because no device could match it.
      if (string.IsNullOrEmpty(aProductModel))
        throw new ArgumentNullException("aProductModel",
          "Модель устройства не задана.");

      #endregion

      // The lock is taken again inside SupportedDevices; Monitor locks are re-entrant, so the
      // nested lock on the same object does not deadlock.
      lock (SyncRoot)
      {
        // When several devices list the same model, the first one in load order wins; null means
        // no device lists it.
        return SupportedDevices.Where(
          lSupportedDevice =>
            lSupportedDevice.ProductModels.Contains(aProductModel)).FirstOrDefault();
      }
    }

    #endregion

    #region ISupportedDevicesRepository Members

    /// <summary>
    /// Все поддерживаемые устройства.
    /// </summary>
    public IEnumerable<ISupportedDevice> SupportedDevices
    {
      get
      {
        // The loaded flag is read outside the lock, so two first callers can both load the list;
        // the second load replaces the first list.
        if (!IsLoaded)
          Load();

        // The lock is held for as long as the caller keeps enumerating, so a Load on another
        // thread waits until the enumeration ends or is disposed.
        lock (SyncRoot)
        {
          foreach (var supportedDevice in InternalSupportedDevices)
            yield return supportedDevice;
        }
      }
    }


    /// <summary>
    /// Возвращает индикатор, указывающий загружен ли репозиторий.
    /// </summary>
    public bool IsLoaded
    {
      get { return mIsLoaded; }
    }

    /// <summary>
    /// Возникает, когда репозиторий загружен.
    /// </summary>
    public event EventHandler Loaded;

    /// <summary>
    /// Загружает данные репозитория.
    /// </summary>
    public void Load()
    {
      lock (SyncRoot)
      {
        // Every call reloads the whole table and replaces the list, and the two resource strings
        // are loaded with each device, so reading them later does not query the database again.
        InternalSupportedDevices = SupportedDevicesEntities.SupportedDevices.Include("OfficialNameResourceString").Include("DescriptionResourceString").Select(
          lSupportedDevice => lSupportedDevice).ToList();

        // The flag is set only after the list is assigned, so a reader that sees it set also finds
        // the list.
        mIsLoaded = true;
      }

      // The event is raised outside the lock, so handlers may read SupportedDevices without
      // holding the lock.
      if (Loaded != null)
        Loaded(this, EventArgs.Empty);
    }

    #endregion

    #region Public Properties

    /// <summary>
    /// Синхронизирует доступ к объекту.
    /// </summary>
    public object SyncRoot
    {
      get { return _syncRoot; }
    }

    #endregion

    #region Private Properties

    /// <summary>
    /// Контекст базы данных.
    /// </summary>
    private SupportedDevicesEntities SupportedDevicesEntities { get; set; }

    #endregion
    
    #region Private Fields

    /// <summary>
    /// Индикатор, указывающий загружен ли репозиторий.
    /// </summary>
    private bool mIsLoaded;

    /// <summary>
    /// Внутренний список поддерживаемых устройств.
    /// </summary>
    private IList<SupportedDevice> InternalSupportedDevices { get; set; }

    #endregion
  }
}

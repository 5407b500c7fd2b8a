using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Содержит информацию об актуальных версиях прошивок и о минимально необходимой версии IxleLix 
    /// для работы с данной версией прошивки.
    /// </summary>
    public class SoftwareComponentsActualVersions
    {
        private ICollection<ActualFirmwareInfo> mFirmwareVersions;

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="SoftwareComponentsActualVersions"/>.
        /// </summary>
        /// <param name="aIxleLixVersion">Версия приложения.</param>
        /// <param name="aIxleLixProductId">Идентификатор продукта (не прошивки) IxleLix.</param>
        /// <param name="aIxleLixChecksum">Контрольная сумма файла обновления приложения IxleLix.</param>
        /// <exception cref="ArgumentNullException"><paramref name="aIxleLixVersion"/> равен null.-или-
        /// <paramref name="aIxleLixChecksum"/> равен null или пустой строке.</exception>       
        /// <exception cref="ArgumentOutOfRangeException">aIxleLixProductId меньше или равно нуля.</exception>
        /// <exception cref="ArgumentException"><paramref name="aIxleLixChecksum"/> не является правильным сериализованным
        /// представлением контрольной суммы (Неправильная длинна строки, присутствуют символы не в hex-формате).</exception>
        public SoftwareComponentsActualVersions(Version aIxleLixVersion, int aIxleLixProductId, string aIxleLixChecksum)
        {
            // Checks run in this order, so when several arguments are bad, the first failing one
            // determines the exception.
            if (aIxleLixVersion == null)
            {
                throw new ArgumentNullException("aIxleLixVersion", "Версия IxleLix не задана.");
            }
            // Zero and negative ids are rejected.
            if (!(aIxleLixProductId > 0))
            {
                throw new ArgumentOutOfRangeException("aIxleLixProductId",
                    "Модель продукта IxleLix должна быть представлена целым положительным числом.");
            }
            // Null or empty is rejected before the format check, so ChecksumHelper only receives a
            // non-empty string.
            if (String.IsNullOrEmpty(aIxleLixChecksum))
            {
                throw new ArgumentNullException("aIxleLixChecksum", "Контрольная сумма файла обновления IxleLix не задана.");
            }
            var tHelper = new ChecksumHelper();
            if (!tHelper.ValidateChecksumString(aIxleLixChecksum))
            {
                throw new ArgumentException("Неправильный формат контрольной суммы. Длинна контрольной суммы должна быть" +
                    " равна 32 и состоять только из шестнадцатеричных цифр.");
            }

            // Assigned only after all checks pass. The setters are private, so these three values
            // stay fixed for the instance's life; only FirmwareVersions can change.
            IxleLixVersion = aIxleLixVersion;
            IxleLixProductId = aIxleLixProductId;
            IxleLixChecksum = aIxleLixChecksum;
        }

        /// <summary>
        /// Получает версию приложения IxleLix совместимую с текущим продуктом (не прошивкой).
        /// </summary>
        public System.Version IxleLixVersion { get; private set; }

        /// <summary>
        /// Получает идентификатор продукта, которому предназначена данная версия приложения IxleLix.
        /// </summary>
        public int IxleLixProductId { get; private set; }

        /// <summary>
        /// Контрольная сумма файла обновления IxleLix.
        /// </summary>
        public string IxleLixChecksum { get; private set; }

        /// <summary>
        /// Коллекция, содержащая информацию об актуальных версиях прошивок, для устройств, полностью (SKU-идентификатор) 
        /// или частично (отдельная модель устройств производится на основе общего использования идентификаторов прошивок)
        /// совместимых с актуальной версией прошивки.
        /// </summary>
        public ICollection<ActualFirmwareInfo> FirmwareVersions
        {
            // Created empty on first access and not filled by the constructor. Unlike
            // ActualFirmwareInfo.ProductModels there is no at-least-one rule, and callers add
            // items directly without validation or duplicate checks.
            get { return mFirmwareVersions ?? (mFirmwareVersions = new Collection<ActualFirmwareInfo>()); }
        }
    }
}

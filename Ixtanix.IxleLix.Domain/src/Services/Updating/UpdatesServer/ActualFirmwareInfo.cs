using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Ixtanix.IxleLix.Domain.Services.Updating.UpdatesServer
{
    /// <summary>
    /// Содержит актуальные данные о прошивке для конкретного устройства. 
    /// </summary>
    public class ActualFirmwareInfo
    {
        private Collection<string> mProductModels;

        /// <summary>
        /// Инициализирует экземпляр данного класса с заданными значениями свойств.
        /// </summary>
        /// <param name="aProductId">Идентификатор прошивки.</param>
        /// <param name="aChecksum">Контрольная сумма файла прошивки.</param>
        /// <param name="aProductModels">Список моделей продукта.</param>
        /// <param name="aVersionString">Строковое представление версии прошивки.</param>
        /// <param name="aActualIxleLixVersion">Минимальная версия IxleLix необходимая для работы с актуальной
        /// версией прошивки.</param>
        public ActualFirmwareInfo(int aProductId, string aChecksum, IEnumerable<string> aProductModels, string aVersionString, Version aActualIxleLixVersion)
        {
            // Zero and negative ids are rejected.
            if (!(aProductId > 0))
            {
                throw new ArgumentOutOfRangeException("aProductId",
                    "Модель продукта должна быть представлена целым положительным числом.");
            }
            // Null or empty is rejected before the format check, so ChecksumHelper only receives a
            // non-empty string.
            if (String.IsNullOrEmpty(aChecksum))
            {
                throw new ArgumentNullException("aChecksum", "Контрольная сумма не задана.");
            }
            var tHelper = new ChecksumHelper();
            if (!tHelper.ValidateChecksumString(aChecksum))
            {
                throw new ArgumentException("Неправильный формат контрольной суммы. Длинна контрольной суммы должна" +
                    " быть равна 32 и состоять только из шестнадцатеричных цифр.");
            }
            if (aProductModels == null)
            {
                throw new ArgumentNullException("aProductModels", "Список моделей продукта не задан.");
            }
            // The sequence is materialized once, so the emptiness check and the copy loop below
            // read the same items and a lazy source is enumerated only once.
            IList<string> tProductModels = aProductModels.ToList();
            if (!tProductModels.Any())
            {
                throw new ArgumentException("Список моделей продукта должен иметь хотя бы один элемент.",
                    "aProductModels");
            }
            if (String.IsNullOrEmpty(aVersionString))
            {
                throw new ArgumentNullException("aVersionString", "Версия прошивки в строковом представлении не задана.");
            }
            if (aActualIxleLixVersion == null)
            {
                throw new ArgumentNullException("aActualIxleLixVersion",
                    "Актуальная версия IxleLix для данной версии прошивки не задана.");
            }

            ProductId = aProductId;
            Checksum = aChecksum;
            VersionString = aVersionString;
            ActualIxleLixVersion = aActualIxleLixVersion;
            // Models are copied after the other properties are set. A null or empty entry throws
            // NullReferenceException rather than an ArgumentException, and the partly built
            // instance is never returned. Duplicates are kept.
            foreach (string tModel in tProductModels)
            {
                if (String.IsNullOrEmpty(tModel))
                {
                    throw new NullReferenceException("Одна из моделей прошивок в списке версий прошивок не задана.");
                }   
                ProductModels.Add(tModel);
            }
        }

        /// <summary>
        /// Возвращает коллекцию моделей устройства для которого предназначена прошивка.
        /// </summary>
        public ICollection<string> ProductModels
        {
            // Created on first access. The returned collection is live, so callers can add or
            // remove models after construction.
            get { return mProductModels ?? (mProductModels = new Collection<string>()); }
        }

        /// <summary>
        /// Получает строковое представление версии прошивки.
        /// </summary>
        public String VersionString { get; private set; }

        /// <summary>
        /// Получает идентификатор прошивки.
        /// </summary>
        public int ProductId { get; private set; }

        /// <summary>
        /// Получает контрольную сумму прошивки.
        /// </summary>
        public String Checksum { get; private set; }

        /// <summary>
        /// Минимальная версия приложения IxleLix необходимая для работы с текущей версией прошивки.
        /// </summary>
        public Version ActualIxleLixVersion { get; private set; }

        /// <summary>
        /// Возвращает строковое представление текущего экземпляра.
        /// </summary>
        public override String ToString()
        {
            // Relies on the constructor's at-least-one-model rule. First() throws
            // InvalidOperationException if the collection has since been emptied. Only the first
            // model is shown.
            var tRunningFirmwareVersionString = String.Format(
                "FirmwareVersion: ProductId: {0}, Device: {1}, Checksum: {2}.",
                ProductId, ProductModels.First(), Checksum);
            return tRunningFirmwareVersionString;
        }
    }
}

namespace Ixtanix.IxleLix.Domain.Services.Updating
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Исключение при обновлении ПО устройства.
    /// </summary>
    public class UpdatingException : Exception
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="UpdatingException"/>.
        /// </summary>
        public UpdatingException()
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="UpdatingException"/> с заданным сообщением.
        /// </summary>
        /// <param name="aMessage">
        /// Сообщение, объясняющее причину исключения.
        /// </param>
        public UpdatingException(string aMessage)
            : base(aMessage)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="UpdatingException"/> с заданным сообщением
        /// и необработанным исключением.
        /// </summary>
        /// <param name="aMessage">
        /// Сообщение, объясняющее причину исключения.
        /// </param>
        /// <param name="aInnerException">
        /// Исключение типа <see cref="T:System.Exception"/>, вызвавшее текущее исключение;
        /// или пустая ссылка, если внутреннее исключение не задано.
        /// </param>
        public UpdatingException(string aMessage, Exception aInnerException)
            : base(aMessage, aInnerException)
        {
        }

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="UpdatingException"/> класса с заданными значениями
        /// сериализации и потоку.
        /// </summary>
        /// <param name="aInfo">
        /// Объект <see cref="SerializationInfo"/>, содержащий сериализованные объектные данные, связанные
        /// с данным исключением.
        /// </param>
        /// <param name="aContext">
        /// Объект <see cref="StreamingContext"/>, содержащий контекстную информацию, относящуюся к данному
        /// потоку.
        /// </param>
        public UpdatingException(SerializationInfo aInfo, StreamingContext aContext)
            : base(aInfo, aContext)
        {
        }
    }
}

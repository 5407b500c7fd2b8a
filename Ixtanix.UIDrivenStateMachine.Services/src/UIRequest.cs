namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Serializable so the request can be passed as data; ModelObject must then be serializable
    /// too.
    /// </summary>
    [Serializable]
    public sealed class UIRequest
    {
        /// <summary>
        ///     Передаваемый для отображения объект.
        /// </summary>
        public object ModelObject { get; set; }

        /// <summary>
        ///     Идентификатор для поиска в XAML представлений.
        /// </summary>
        public string ViewModelKey { get; set; }

        /// <summary>
        ///     Идентификатор для поиска в XAML шаблонов согласно типу данных <see cref="ModelObject"/>.
        /// </summary>
        public string DataTemplateKey { get; set; }

        /// <summary>
        ///     Список команд, по которым может поступить реакция на запрос.
        /// </summary>
        public ICollection<string> EnabledCommands { get; set; }

        /// <summary>
        /// Queue on which the UI answer for WorkflowInstanceId is expected.
        /// </summary>
        public string ResponseQueueName { get; set; }
        public Guid WorkflowInstanceId { get; set; }
        /// <summary>
        /// Resource ids for the page header texts, not the texts themselves.
        /// </summary>
        public string HeaderResourceId { get; set; }
        public string SubHeaderResourceId { get; set; }
    }
}

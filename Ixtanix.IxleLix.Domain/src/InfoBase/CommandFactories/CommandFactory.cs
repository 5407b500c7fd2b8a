/*
 * Keeps named command prototypes alongside constant, converter and variable-type collections, and
 * hands out copies of the prototypes by name. Each collection is created empty on its first read
 * and then reused, so callers fill them through the properties before calling CreateCommand.
 */
using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    /// <summary>
    /// Фабрика команд. Создает их и определяет всевозможные параметры.
    /// </summary>
    public sealed class CommandFactory : ICommandFactory
    {

        private CommandCollection mCommands;

        private Dictionary<String, String> mConstants;

        private ConverterCollection mConverters;

        private VariableTypeCollection mVariableTypes;

        public IDictionary<string, string> Constants
        {
            get
            {
                if (mConstants == null)
                {
                    mConstants = new Dictionary<String, String>();
                }

                return mConstants;
            }
        }

        public CommandCollection Commands
        {
            get
            {
                if (mCommands == null)
                {
                    mCommands = new CommandCollection();
                }

                return mCommands;
            }
        }


        public VariableTypeCollection VariableTypes
        {
            get
            {
                if (mVariableTypes == null)
                {
                    mVariableTypes = new VariableTypeCollection();
                }

                return mVariableTypes;
            }
        }

        public ConverterCollection Converters
        {
            get
            {
                if (mConverters == null)
                {
                    mConverters = new ConverterCollection();
                }

                return mConverters;
            }
        }

        /// <summary>
        /// Looks the prototype up through the Commands indexer, which throws KeyNotFoundException
        /// for an unknown name, and returns the result of its Clone() instead of the registered
        /// instance.
        /// </summary>
        public IFirmwareCommand CreateCommand(string aCommandName)
        {
            IFirmwareCommand lPrototype = this.Commands[aCommandName];

            return (IFirmwareCommand)lPrototype.Clone();
        }

    }

}

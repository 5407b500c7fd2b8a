using System;
using System.Linq;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    /// <summary>
    /// Base of the firmware commands: a named command with its variables; how it runs is left to
    /// the derived class.
    /// </summary>
    public abstract class Command : IFirmwareCommand
    {
        private VariableCollection mVariables;

        #region IFirmwareCommand Members

        public string Name
        {
            get;
            set;
        }

        public VariableCollection Variables
        {
            get
            {
                if (mVariables == null)
                    mVariables = new VariableCollection();

                return mVariables;
            }
        }

        public bool HasVariablesWithSensitiveValue
        {
            get
            {
                return Variables.Any(aVariable => aVariable.HasSensitiveValue);
            }
        }

        /// <summary>
        /// An unknown variable name throws KeyNotFoundException.
        /// </summary>
        public string this[string aVariableName]
        {
            get
            {
                return Variables[aVariableName].Value;
            }
            set
            {
                Variables[aVariableName].Value = value;
            }
        }

        public abstract void Execute();

        public abstract object Clone();

        #endregion

        public override string ToString()
        {
            return Name;
        }
    }
}

using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    /// <summary>
    /// Variable of a firmware command; its value is put into the command lines and read back from
    /// the device's reply.
    /// </summary>
    public class Variable : IVariable
    {
        #region IVariable Members

        public string Name { get; set; }

        public string Value { get; set; }

        public IVariableType VariableType { get; set; }

        public IConverter InputConverter { get; set; }

        public IConverter OutputConverter { get; set; }

        public bool HasSensitiveValue { get; set; }

        /// <summary>
        /// The copy shares the type and the converters with this variable.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    /// <summary>
    /// Type of a variable that takes one of a fixed list of values.
    /// </summary>
    public class EnumerationType : IVariableType
    {
        private readonly List<string> mValues = new List<string>();

        public string Name { get; set; }

        public IList<string> Values
        {
            get { return mValues; }
        }

        public bool Check(string aValue)
        {
            return mValues.Contains(aValue);
        }
    }
}

using System;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    /// <summary>
    /// Type of a variable that takes any text.
    /// </summary>
    public class StringType : IVariableType
    {
        public string Name
        {
            get { return "String"; }
        }

        public bool Check(string aValue)
        {
            return true;
        }
    }
}

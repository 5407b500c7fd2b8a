using System;
using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.Services.ExceptionHandling;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    /// <summary>
    /// Converts a value by a table of value pairs. A partial converter lists only some values and
    /// passes the others through unchanged; a full one refuses a value it does not list.
    /// </summary>
    public class ValueConverter : IConverter
    {
        private readonly Dictionary<string, string> mValues = new Dictionary<string, string>();

        public string Name { get; set; }

        public bool IsPartial { get; set; }

        public IDictionary<string, string> Values
        {
            get { return mValues; }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null value and DeviceInfoBaseException for a value a
        /// full converter does not list.
        /// </summary>
        public string Covert(string aValueToConvert)
        {
            if (aValueToConvert == null)
                throw new ArgumentNullException("aValueToConvert");

            string lResult;
            if (mValues.TryGetValue(aValueToConvert, out lResult))
                return lResult;

            if (IsPartial)
                return aValueToConvert;

            throw new DeviceInfoBaseException(String.Format("Converter '{0}' has no value for '{1}'.", Name, aValueToConvert));
        }
    }
}

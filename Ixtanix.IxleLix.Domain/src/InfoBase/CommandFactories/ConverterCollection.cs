/*
 * Holds converters that are looked up by their Name.
 */
using System;
using System.Collections.ObjectModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    public class ConverterCollection : KeyedCollection<string, IConverter>
    {
        protected override string GetKeyForItem(IConverter aItem)
        {
            // Null is rejected up front, because its Name must be read to form the key.
            if (aItem == null)
                throw new ArgumentNullException("aItem");

            return aItem.Name;
        }
    }
}

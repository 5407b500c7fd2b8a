/*
 * Keyed list of variable types indexed by Name. A null item throws ArgumentNullException, and the
 * base class rejects duplicate names.
 */
using System;
using System.Collections.ObjectModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{

    public class VariableTypeCollection : KeyedCollection<string,IVariableType>
    {
        protected override string GetKeyForItem(IVariableType aItem)
        {
            if (aItem == null) throw new ArgumentNullException("aItem");

            return aItem.Name;
        }

    }
}

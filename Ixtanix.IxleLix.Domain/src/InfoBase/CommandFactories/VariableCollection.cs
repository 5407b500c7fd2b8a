/*
 * Keyed list of variables indexed by Name. Adding a null item throws ArgumentNullException, and
 * the base class rejects duplicate names.
 */
using System;
using System.Collections.ObjectModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{

    public class VariableCollection : KeyedCollection<string,IVariable>
    {
        protected override string GetKeyForItem(IVariable aItem)
        {
            if (aItem == null) throw new ArgumentNullException("aItem");

            return aItem.Name;
        }

    }
}

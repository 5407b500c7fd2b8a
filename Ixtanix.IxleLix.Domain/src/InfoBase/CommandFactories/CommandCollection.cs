/*
 * Holds firmware commands keyed by Name; adding a command whose name already exists throws.
 */
using System.Collections.ObjectModel;

namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories
{
    public class CommandCollection : KeyedCollection<string, IFirmwareCommand>
    {
        protected override string GetKeyForItem(IFirmwareCommand aItem)
        {
            return aItem.Name;
        }
    }
}

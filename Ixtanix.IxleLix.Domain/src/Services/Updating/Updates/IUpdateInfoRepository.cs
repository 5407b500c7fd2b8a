using System.Collections.Generic;
using Ixtanix.IxleLix.Domain.Services.Updating.Updates;

namespace Ixtanix.IxleLix.Domain.Services.Updating.Updates
{
    /// <summary>
    /// Contract for repository that stores and retrieves updatable file informtion.
    /// </summary>
    public interface IUpdateInfoRepository
    {
        /// <summary>
        /// Stores the update list so Load can return it after a restart.
        /// </summary>
        void Save(IEnumerable<Update> aUpdates);
        IEnumerable<Update> Load();
    }
}

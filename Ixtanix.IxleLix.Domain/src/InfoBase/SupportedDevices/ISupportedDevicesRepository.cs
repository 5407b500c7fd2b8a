using Ixtanix.IxleLix.Domain.InfoBase.CommandFactories;

namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Lookup of supported devices by product model; callers lock SyncRoot while sharing one
    /// instance across threads.
    /// </summary>
    public interface ISupportedDevicesRepository : IRepository
    {
        /// <summary>
        /// Use to synchronize concurrent access to the instance.
        /// </summary>
        object SyncRoot { get; }

        /// <summary>
        /// Returns device instance that is mapped 
        /// to the particular product model value.
        /// </summary>
        ISupportedDevice GetDeviceInfo(string aProductModel);
    }
}

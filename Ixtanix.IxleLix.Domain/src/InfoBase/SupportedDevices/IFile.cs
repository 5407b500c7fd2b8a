namespace Ixtanix.IxleLix.Domain.InfoBase.SupportedDevices
{
    /// <summary>
    /// Represents binary device file that could be
    /// stored in the supported devices database
    /// (image or firmware binary data).
    /// </summary>
    public interface IFile
    {
        /// <summary>
        /// File name as kept in the supported devices database.
        /// </summary>
        string Name { get; }
        /// <summary>
        /// Raw binary content of the image or firmware file.
        /// </summary>
        byte[] Data { get; }
    }
}

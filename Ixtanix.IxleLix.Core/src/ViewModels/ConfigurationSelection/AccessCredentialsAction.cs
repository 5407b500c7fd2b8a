namespace Ixtanix.IxleLix.Core.ViewModels.ConfigurationSelection
{
    /// <summary>
    /// What the user chose to do with the stored access credentials of a device.
    /// </summary>
    public enum AccessCredentialsAction
    {
        None,
        Change,
        Remove
    }
}

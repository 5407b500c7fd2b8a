namespace Ixtanix.IxleLix.Core.ViewModels.Common
{
    /// <summary>
    /// The button that closed an edit pop-up. Cancel comes first, so a pop-up closed otherwise
    /// counts as cancelled.
    /// </summary>
    public enum EditAction
    {
        Cancel,
        Save
    }
}

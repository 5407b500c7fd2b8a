using System;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// A view model that sends its response to the workflow itself.
    /// </summary>
    public interface IUIResponseSender
    {
        event EventHandler<UIResponseEventArgs> SendResponse;
    }
}

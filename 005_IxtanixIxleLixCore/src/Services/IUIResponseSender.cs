using System;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// View model, сама отправляющая ответ workflow'у.
    /// </summary>
    public interface IUIResponseSender
    {
        event EventHandler<UIResponseEventArgs> SendResponse;
    }
}

/*
 * Carries the outcome of one device-resolution attempt to event handlers: the resolved
 * NetworkDevice, a DeviceResolvingResult, an error message and any exception. The three-argument
 * constructor chains into the four-argument one with a null device, so both paths set the same
 * four values the same way. After construction only Device can be changed; the result, error text
 * and exception stay as given.
 */
using System;
using Ixtanix.IxleLix.Domain.Model;

namespace Ixtanix.IxleLix.Domain.DeviceResolve
{
    /// <summary>
    ///     裝置解析事件引數
    /// </summary>
    public class DeviceResolvingEventArgs : EventArgs
    {
        /// <summary>
        ///     取得執行過程當中發生的異常
        /// </summary>
        private readonly Exception mException;

        /// <summary>
        /// Not readonly, unlike the other fields, so a handler can replace the device through the
        /// Device setter after the event is raised.
        /// </summary>
        private NetworkDevice mDevice;

        /// <summary>
        ///     裝置解析事件引數
        /// </summary>
        public DeviceResolvingEventArgs(
            DeviceResolvingResult result,
            string errorText,
            Exception errorException)
            : this(null, result, errorText, errorException)
        {
        }

        /// <summary>
        ///     取得執行過程中的錯誤訊息
        /// </summary>
        private readonly string mErrorText = String.Empty;

        /// <summary>
        ///     取得裝置解析的結果
        /// </summary>
        private readonly DeviceResolvingResult mResult = DeviceResolvingResult.ResolveError;

        /// <summary>
        ///     裝置解析事件引數
        /// </summary>
        public DeviceResolvingEventArgs(
            NetworkDevice aDevice,
            DeviceResolvingResult aDeviceResolvingResult,
            string aErrorText, Exception aException)
        {
            Device = aDevice;
            // Field initializers run before this body, so the ResolveError and String.Empty
            // defaults are always overwritten; a null aErrorText leaves ErrorText null, not empty.
            mResult = aDeviceResolvingResult;
            mErrorText = aErrorText;
            mException = aException;
        }

        public NetworkDevice Device
        {
            get
            {
                return mDevice;
            }
            set
            {
                mDevice = value;
            }
        }

        /// <summary>
        ///     取得執行過程當中發生的異常
        /// </summary>
        public Exception Exception
        {
            get { return mException; }
        }

        /// <summary>
        ///     取得執行過程中的錯誤訊息
        /// </summary>
        public String ErrorText
        {
            get { return mErrorText; }
        }

        /// <summary>
        ///     取得裝置解析的結果
        /// </summary>
        public DeviceResolvingResult Result
        {
            get { return mResult; }
        }
    }
}

/*
 * Holds the user's answer to a page: either a command string, or an error carrying ErrorInfo. The
 * two constructors keep these apart, so ERROR can only be built together with an ErrorInfo, and
 * IsError checks both parts.
 */
namespace Ixtanix.UIDrivenStateMachine.Services
{
    using System;

    [Serializable]
    public class UIResponse
    {
        public UIResponse(string aCommand)
        {
            if (string.IsNullOrEmpty(aCommand))
            {
                throw new ArgumentNullException("aCommand");
            }
            else if (aCommand.ToUpperInvariant() == Commands.Error)
            {
                throw new ArgumentException("Для создания ответа-ошибки используйте конструктор, принимающий ErrorInfo в качестве параметра.", "aCommand");
            }

            this.Command = aCommand;
        }

        public UIResponse(ErrorInfo aErrorInfo)
        {
            if (aErrorInfo == null)
            {
                throw new ArgumentNullException("aErrorInfo");
            }

            this.Command = Commands.Error;
            this.ErrorInfo = aErrorInfo;
        }

        public ErrorInfo ErrorInfo { get; private set; }
        public string Command { get; private set; }



        /// <summary>
        /// Command is upper-cased again, so "Error" would match, but the string constructor never
        /// sets ErrorInfo, so only the ErrorInfo constructor yields true.
        /// </summary>
        public bool IsError
        {
            get
            {
                var commandUpperInvariant = this.Command.ToUpperInvariant();
                var result = commandUpperInvariant == Commands.Error && (this.ErrorInfo != null);
                return result;
            }
        }

        /// <summary>
        /// Values are upper-case so that they match the ToUpperInvariant comparisons above.
        /// </summary>
        public static class Commands
        {
            public const string Back = "BACK";
            public const string Cancel = "CANCEL";
            public const string Finish = "FINISH";
            public const string Next = "NEXT";
            public const string Retry = "RETRY";
            public const string Error = "ERROR";
        }
    }
}

/*
 * Plain data holder for showing an unhandled error: the exception, its ErrorInfo and two localized
 * header texts, all settable and unchecked. IxleLixExceptionHandler fills only Exception and
 * ErrorInfo and leaves both headers null.
 */
using System;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.Services
{
  public class UnhandledExceptionModel
  {
    #region Поля

    private string mLocalizedHeader;
    private string mLocalizedSubHeader;
    private Exception mException;
    private ErrorInfo mErrorInfo;

    #endregion // Поля

    #region Свойства

    public string LocalizedHeader
    {
      get { return mLocalizedHeader; }
      set { mLocalizedHeader = value; }
    }

    public string LocalizedSubHeader
    {
      get { return mLocalizedSubHeader; }
      set { mLocalizedSubHeader = value; }
    }

    public Exception Exception
    {
      get { return mException; }
      set { mException = value; }
    }

    public ErrorInfo ErrorInfo
    {
      get { return mErrorInfo; }
      set { mErrorInfo = value; }
    }

    #endregion // Свойства
  }
}

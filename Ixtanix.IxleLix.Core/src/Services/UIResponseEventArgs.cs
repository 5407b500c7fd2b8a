/*
 * Event data carrying one UIResponse, which the constructor requires to be non-null and which
 * cannot be replaced later because its setter is private.
 */
using System;
using Ixtanix.UIDrivenStateMachine.Services;

namespace Ixtanix.IxleLix.Core.Services
{
  public class UIResponseEventArgs : EventArgs
  {
    #region Поля

    private UIResponse mUIResponse;

    #endregion // Поля

    #region Конструкторы

    public UIResponseEventArgs( UIResponse aUIResponse )
    {
      if( aUIResponse == null )
      {
        throw new ArgumentNullException( "aUIResponse" );
      }

      UIResponse = aUIResponse;
    }

    #endregion // Конструкторы

    #region Свойства

    public UIResponse UIResponse
    {
      get { return mUIResponse; }
      private set { mUIResponse = value; }
    }

    #endregion // Свойства
  }
}

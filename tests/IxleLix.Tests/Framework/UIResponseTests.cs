namespace IxleLix.Tests.Framework
{
  using System;
  using Ixtanix.UIDrivenStateMachine.Services;
  using Xunit;

  public class UIResponseTests
  {
    [Fact]
    public void ACommandIsNoErrorAndAnErrorCarriesItsInfo()
    {
      Assert.False(new UIResponse("next").IsError);
      var lError = new UIResponse(new ErrorInfo("DeviceNotFound"));
      Assert.True(lError.IsError);
      Assert.Equal(UIResponse.Commands.Error, lError.Command);
    }

    [Fact]
    public void ItRefusesAnEmptyCommandAndAnErrorWithoutInfo()
    {
      Assert.Throws<ArgumentNullException>(() => new UIResponse(""));
      Assert.Throws<ArgumentException>(() => new UIResponse("error"));
      Assert.Throws<ArgumentNullException>(() => new UIResponse((ErrorInfo)null));
    }
  }
}

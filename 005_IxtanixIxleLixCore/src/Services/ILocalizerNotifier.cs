namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Передает переводчику строку, которую он должен найти.
    /// </summary>
    public interface ILocalizerNotifier
    {
        void FindString(string aString);
    }
}

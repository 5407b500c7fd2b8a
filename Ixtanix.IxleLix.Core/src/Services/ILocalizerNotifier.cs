namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Passes the translator a string to find.
    /// </summary>
    public interface ILocalizerNotifier
    {
        void FindString(string aString);
    }
}

using System.Text;
using System.Runtime.InteropServices;

namespace Ixtanix.IxleLix.Domain.Services{

  /**
   * Интерфейс для обращения к элементам INI-файлов.
   * */
  public class IniFile{
    /// <summary>
    /// Thin wrapper over the Win32 private-profile API. Each call opens the file at mPath again.
    /// </summary>
    public string mPath;

    [DllImport("kernel32")]
    private static extern long WritePrivateProfileString(string aSection, string aKey, string aVal, string aFilePath);

    [DllImport("kernel32")]
    private static extern int GetPrivateProfileString(string aSection, string aKey, string aDef, StringBuilder aRetVal, int aSize, string aFilePath);

    /// <summary>
    /// Конструктор класса.
    /// </summary>
    /// <param name="aIniPath">Путь к INI-файлу.</param>
    public IniFile(string aIniPath) {
      mPath = aIniPath;
    }


    /// <summary>
    /// Записывает значение в INI-файл.
    /// </summary>
    /// <param name="aSection">Имя секции.</param>
    /// <param name="aKey">Ключ.</param>
    /// <param name="aValue">Значение.</param>
    public void WriteValue(string aSection, string aKey, string aValue) {
      // The return value of the native call is ignored, so write failures are silent.
      WritePrivateProfileString(aSection, aKey, aValue, mPath);
    }


    /// <summary>
    /// Возвращает значение из INI-файла.
    /// </summary>
    /// <param name="aSection">Имя секции.</param>
    /// <param name="aKey">Ключ.</param>
    /// <returns>Значение</returns>
    public string ReadValue(string aSection, string aKey) {
      // Values longer than 254 characters are truncated. A missing key returns an empty string.
      StringBuilder lTemp = new StringBuilder(255);
      GetPrivateProfileString(aSection, aKey, string.Empty, lTemp, 255, mPath);
      return lTemp.ToString();
    }

  }
}

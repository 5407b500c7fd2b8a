using System;

namespace Ixtanix.IxleLix.Core.Services
{
    /// <summary>
    /// Сопоставляет идентификатор ошибки странице файла справки.
    /// </summary>
    public interface IHelpManager
    {
        Uri GetHelpFileUriForErrorId(string aErrorId);
    }
}

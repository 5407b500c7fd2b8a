/*
 * A system information query that returns its result as XML.
 */
using System.Xml.Linq;

namespace Ixtanix.IxleLix.Domain.Services.SysInfo
{
    public interface ISysInfoQuery
    {
        XElement Execute();
    }
}

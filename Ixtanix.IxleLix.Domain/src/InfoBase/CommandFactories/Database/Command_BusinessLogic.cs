namespace Ixtanix.IxleLix.Domain.InfoBase.CommandFactories.Database
{
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;

    using Ixtanix.IxleLix.Resources;

    public partial class CommandLine
    {
    }

    public partial class CommandFactory
    {
    }
}

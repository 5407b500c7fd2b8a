using System;
using System.Data.Objects;
using System.Linq;
using Mono.Cecil;

namespace SystemDataEntityPatch
{
    /// <summary>
    /// Writes a copy of the running framework's System.Data.Entity with the System.Data.Resources.* schema
    /// resources (CSDL/SSDL/MSL schemas, provider manifest schema) of another assembly added, as far as the
    /// copy lacks them. Mono's System.Data.Entity has none, so no EDM metadata loads without them.
    /// Usage: SystemDataEntityPatch.exe &lt;EntityFramework.dll&gt; &lt;output System.Data.Entity.dll&gt;
    /// </summary>
    internal static class Program
    {
        private static void Main(string[] aArgs)
        {
            var target = AssemblyDefinition.ReadAssembly(typeof(ObjectContext).Assembly.Location);
            var source = AssemblyDefinition.ReadAssembly(aArgs[0]);
            var resources = target.MainModule.Resources;
            foreach (var resource in source.MainModule.Resources.OfType<EmbeddedResource>()
                .Where(r => r.Name.StartsWith("System.Data.Resources.") && resources.All(t => t.Name != r.Name)))
            {
                resources.Add(new EmbeddedResource(resource.Name, resource.Attributes, resource.GetResourceData()));
            }
            target.Write(aArgs[1]);
            Console.WriteLine("{0}: {1} resources", aArgs[1], resources.Count);
        }
    }
}

using System;
using System.Data.Objects;
using System.Linq;
using System.Reflection;
using Mono.Cecil;
using Mono.Cecil.Cil;
using MethodAttributes = Mono.Cecil.MethodAttributes;

namespace SystemDataEntityPatch
{
    /// <summary>
    /// Writes a copy of the running framework's System.Data.Entity for the tests under Mono:
    /// - with the System.Data.Resources.* schema resources (CSDL/SSDL/MSL schemas, provider manifest schema) of
    ///   another assembly added as far as it lacks them: Mono's has none, so no EDM metadata loads without them;
    /// - with EntityUtil.GetTypesSpecial, which lists an assembly's types for the attribute-based mapping, keeping
    ///   the types that load: under Mono the Domain's WF3 types do not (Mono's System.Workflow.* are empty).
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
            KeepLoadableTypes(target.MainModule);
            target.Write(aArgs[1]);
            Console.WriteLine("{0}: {1} resources", aArgs[1], resources.Count);
        }

        /// <summary>
        /// Adds EntityUtil.GetLoadableTypes (assembly.GetTypes(), or on ReflectionTypeLoadException the types that
        /// loaded) and makes GetTypesSpecial call it instead of Assembly.GetTypes.
        /// </summary>
        private static void KeepLoadableTypes(ModuleDefinition aModule)
        {
            var entityUtil = aModule.GetType("System.Data.EntityUtil");
            var getTypes = entityUtil.Methods.Single(m => m.Name == "GetTypesSpecial").Body.Instructions
                .Single(i => i.OpCode == OpCodes.Callvirt && ((MethodReference)i.Operand).Name == "GetTypes");
            var typeArray = aModule.ImportReference(typeof(Type[]));
            var helper = new MethodDefinition("GetLoadableTypes", MethodAttributes.Private | MethodAttributes.Static | MethodAttributes.HideBySig, typeArray);
            helper.Parameters.Add(new ParameterDefinition(aModule.ImportReference(typeof(Assembly))));
            helper.Body.Variables.Add(new VariableDefinition(typeArray));
            var il = helper.Body.GetILProcessor();
            var end = il.Create(OpCodes.Ldloc_0);
            var tryStart = il.Create(OpCodes.Ldarg_0);
            var handlerStart = il.Create(OpCodes.Callvirt, aModule.ImportReference(typeof(ReflectionTypeLoadException).GetProperty("Types").GetGetMethod()));
            il.Append(tryStart);
            il.Emit(OpCodes.Callvirt, getTypes.Operand as MethodReference);
            il.Emit(OpCodes.Stloc_0);
            il.Emit(OpCodes.Leave, end);
            il.Append(handlerStart);
            il.Emit(OpCodes.Call, aModule.ImportReference(typeof(Enumerable).GetMethod("OfType").MakeGenericMethod(typeof(Type))));
            il.Emit(OpCodes.Call, aModule.ImportReference(typeof(Enumerable).GetMethod("ToArray").MakeGenericMethod(typeof(Type))));
            il.Emit(OpCodes.Stloc_0);
            il.Emit(OpCodes.Leave, end);
            il.Append(end);
            il.Emit(OpCodes.Ret);
            helper.Body.ExceptionHandlers.Add(new ExceptionHandler(ExceptionHandlerType.Catch)
            {
                TryStart = tryStart, TryEnd = handlerStart, HandlerStart = handlerStart, HandlerEnd = end,
                CatchType = aModule.ImportReference(typeof(ReflectionTypeLoadException))
            });
            entityUtil.Methods.Add(helper);
            getTypes.OpCode = OpCodes.Call;
            getTypes.Operand = helper;
        }
    }
}

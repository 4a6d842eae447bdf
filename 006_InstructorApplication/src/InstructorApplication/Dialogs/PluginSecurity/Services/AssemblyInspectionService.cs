/*
 * Reports whether any type in an assembly's main module implements an interface whose full name
 * contains a given text, reading the file's metadata with Mono.Cecil without running its code.
 */
using Mono.Cecil;
using System;
using System.Linq;
using Mono.Cecil.Cil;

namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public class AssemblyInspectionService : IAssemblyInspectionService
    {
        public bool ContainsInterface(string filePath, string interfaceName)
        {
            if (string.IsNullOrEmpty(filePath) || string.IsNullOrEmpty(interfaceName))
            {
                return false;
            }

            // InMemory makes the reader work from a copy of the file held in memory rather than
            // reading it from disk on demand.
            var module = AssemblyDefinition
                            .ReadAssembly(filePath, new ReaderParameters { InMemory = true })
                            .MainModule;

            var types = module.Types;

            if (types == null)
            {
                return false;
            }

            return types.Any(type =>
            {
                // This is a substring match: with interfaceName "IPlugin", a type implementing
                // "Ns.IPluginHost" also counts.
                return type.Interfaces.Any(i => i.InterfaceType.FullName.Contains(interfaceName));
            });
        }
    }
}

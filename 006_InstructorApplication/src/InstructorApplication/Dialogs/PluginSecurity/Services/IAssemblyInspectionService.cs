/*
 * Tells whether the assembly file at a path contains a named interface.
 */
namespace InstructorApplication.Dialogs.PluginSecurity.Services
{
    public interface IAssemblyInspectionService
    {
        bool ContainsInterface(string filePath, string interfaceName);
    }
}

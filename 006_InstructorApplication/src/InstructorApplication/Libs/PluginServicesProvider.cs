/*
 * Hands out one shared instance of each plugin service interface. Each instance is created on the
 * first read of its property, and every later read returns that same object.
 */
using InstructorApplication.Dialogs.PluginSecurity.Services;
using InstructorApplication.Libs;

namespace InstructorApplication
{
    /// <summary>The plugin services the application shares: created on first use, as SystemWrappersProvider does.</summary>
    internal static class PluginServicesProvider
    {
        private static IPluginService pluginService;
        private static IPluginManager pluginManager;
        private static IAssemblyInspectionService assemblyInspectionService;

        public static IPluginService PluginService
        {
            get
            {
                // The null check runs on every read, but only the first read creates the object.
                // Any state the service keeps is therefore seen by all callers.
                if (pluginService == null)
                {
                    pluginService = new PluginService();
                }

                return pluginService;
            }
        }

        public static IPluginManager PluginManager
        {
            get
            {
                // This follows the same create-on-first-read rule, so PluginManager is built only
                // if some caller asks for it.
                if (pluginManager == null)
                {
                    pluginManager = new PluginManager();
                }

                return pluginManager;
            }
        }

        public static IAssemblyInspectionService AssemblyInspectionService
        {
            get
            {
                if (assemblyInspectionService == null)
                {
                    assemblyInspectionService = new AssemblyInspectionService();
                }

                return assemblyInspectionService;
            }
        }
    }
}

using System;
using System.IO;
using System.Reflection;

namespace SapsCommonResources
{
    public enum AssemblyInfoEnum
    {
        Product,
        InstructorApplication,
        TITLE,
        FileVersion,
        BuildDate
    }

    /// <summary>What the running application's assembly says of itself: product, title, file version and build date.</summary>
    public static class AssemblyInfo
    {
        private static Assembly assembly;

        /// <summary>Takes the application's (entry) assembly.</summary>
        public static void Initialize()
        {
            assembly = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
        }

        public static string GetAssemblyInfo(AssemblyInfoEnum info)
        {
            if (assembly == null)
                Initialize();
            switch (info)
            {
                case AssemblyInfoEnum.Product:
                    return assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? assembly.GetName().Name;
                case AssemblyInfoEnum.InstructorApplication:
                case AssemblyInfoEnum.TITLE:
                    return assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? assembly.GetName().Name;
                case AssemblyInfoEnum.FileVersion:
                    return assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version ?? assembly.GetName().Version.ToString();
                case AssemblyInfoEnum.BuildDate:
                    return string.IsNullOrEmpty(assembly.Location) ? "" : File.GetLastWriteTime(assembly.Location).ToString("yyyy-MM-dd HH:mm");
                default:
                    throw new ArgumentOutOfRangeException(nameof(info));
            }
        }
    }
}

/*
 * Hands out one shared instance each of the file, directory and version-info wrappers. Each
 * instance is created on the first read of its property and returned on every later read, so all
 * callers in the process use the same object.
 */
using InstructorApplication.Libs.SystemWrappers;

namespace InstructorApplication.Libs
{
    public static class SystemWrappersProvider
    {
        /// <summary>
        /// These fields stay null until the matching property is first read. Nothing here ever
        /// resets them.
        /// </summary>
        private static IFileProvider fileProvider;
        private static IDirectoryProvider directoryProvider;
        private static IFileVersionInfoProvider fileVersionInfoProvider;

        public static IFileProvider FileProvider
        {
            get
            {
                // The instance is created on first use only. Later reads skip this branch and
                // return the stored object.
                if (fileProvider == null)
                {
                    fileProvider = new FileProvider();
                }

                return fileProvider;
            }
        }

        public static IDirectoryProvider DirectoryProvider
        {
            get
            {
                if(directoryProvider == null)
                {
                    directoryProvider = new DirectoryProvider();
                }

                return directoryProvider;
            }
        }

        public static IFileVersionInfoProvider FileVersionInfoProvider
        {
            get
            {
                if (fileVersionInfoProvider == null)
                {
                    fileVersionInfoProvider = new FileVersionInfoProvider();
                }

                return fileVersionInfoProvider;
            }
        }
    }
}

/*
 * Returns a version-info wrapper for a given file name.
 */
namespace InstructorApplication.Libs.SystemWrappers
{
    public interface IFileVersionInfoProvider
    {
        IFileVersionInfoWrapper GetVersionInfo(string fileName);
    }
}

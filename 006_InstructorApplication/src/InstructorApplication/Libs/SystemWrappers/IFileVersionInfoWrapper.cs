/*
 * A file's version string and description, read-only.
 */
namespace InstructorApplication.Libs.SystemWrappers
{
    public interface IFileVersionInfoWrapper
    {
        string FileVersion { get; }
        string FileDescription { get; }
    }
}

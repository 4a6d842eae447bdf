/*
 * File existence check and file deletion behind an interface.
 */
namespace InstructorApplication.Libs.SystemWrappers
{
    public interface IFileProvider
    {
        bool Exists(string path);
        void Delete(string path);
    }
}

/*
 * Plugin contract with display name, creation, parameter setup, closing and untyped content.
 */
namespace InstructorApplication
{
    interface IPlugin
    {
        string DisplayName { get; }
        void Create();
        void SetupParameters();
        void PrepareToClose();
        object Content { get; }
    }
}

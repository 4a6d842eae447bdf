/*
 * Exposes a pane's content as an untyped object.
 */
namespace InstructorApplication
{
    interface IPaneContent
    {
        object Content { get; }
    }
}

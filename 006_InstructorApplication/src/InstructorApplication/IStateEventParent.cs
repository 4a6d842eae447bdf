/*
 * Host of state events, giving item size, iconic flag and attention updates.
 */
namespace InstructorApplication
{
    public interface IStateEventParent
    {
        double ItemWidth { get; }
        double ItemHeight { get; }

        bool IsIconic {  get; }

        void Update(bool attention);
    }
}

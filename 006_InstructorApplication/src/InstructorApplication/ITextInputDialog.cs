/*
 * Text-prompt dialog with settable title, question, button captions, input and icon; ShowDialog
 * returns a nullable bool.
 */
using System.Drawing;

namespace InstructorApplication
{
    public interface ITextInputDialog
    {
        string Title { get; set; }
        string Question { get; set; }
        string Ok { get; set; }
        string Cancel { get; set; }
        string Input { get; set; }
        Icon Icon { get; set; }
        bool? ShowDialog();
    }
}

using System.Drawing;
using System.Windows.Forms;
using SapsCommonResources;
using static CommonActionEditor.CommonActionModel;

namespace CommonActionEditor
{
    /// <summary>
    /// Asks for the name of a new custom event.
    /// </summary>
    public class NewActionDialog : Form
    {
        private readonly TextBox name;

        public NewActionDialog()
        {
            Text = Translator.resTranslate("NewCustomEvent");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 100);
            Label label = new Label { Text = Translator.resTranslate("EventName"), Location = new Point(12, 12), AutoSize = true };
            name = new TextBox { Location = new Point(12, 32), Size = new Size(336, 20) };
            // A button with a DialogResult closes the modal dialog with that result. Enter and Esc
            // map to OK and Cancel below.
            Button ok = new Button { Text = Translator.resTranslate("OK"), DialogResult = DialogResult.OK, Location = new Point(192, 65), Size = new Size(75, 25) };
            Button cancel = new Button { Text = Translator.resTranslate("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(273, 65), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { label, name, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>
        /// The new custom event; an empty key when no name is given. A name holding the dashes of a group's title
        /// gives a group, which the caller refuses.
        /// </summary>
        public CommonActionItem GetNewAction()
        {
            // Trimming makes a name of only spaces give the empty key.
            string text = name.Text.Trim();
            // Eight dashes in a row mark a group title, since every name from groupDisplayName
            // holds them right after the group character.
            return new CommonActionItem(text, text, text.Contains(CommonActionUtils.MinusString.Substring(0, 8)));
        }
    }
}

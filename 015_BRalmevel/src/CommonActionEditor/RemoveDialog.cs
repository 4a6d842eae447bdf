using System.Drawing;
using System.Windows.Forms;
using SapsCommonResources;

namespace CommonActionEditor
{
    /// <summary>
    /// Asks how a group that holds events is removed: with its events (option one), or alone, its events joining
    /// the group above (option two).
    /// </summary>
    public class RemoveDialog : Form
    {
        /// <summary>
        /// Only option one is kept. Both radio buttons sit on the form, so exactly one is checked
        /// and option two is always its opposite.
        /// </summary>
        private readonly RadioButton optionOne;

        public RemoveDialog()
        {
            Text = Translator.resTranslate("RemoveGroup");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 110);
            optionOne = new RadioButton { Text = Translator.resTranslate("RemoveGroupAndEvents"), Location = new Point(12, 12), Size = new Size(336, 24) };
            // Option two starts checked, so accepting without a change keeps the events and moves
            // them to the group above.
            RadioButton optionTwo = new RadioButton { Text = Translator.resTranslate("RemoveGroupOnly"), Location = new Point(12, 40), Size = new Size(336, 24), Checked = true };
            Button ok = new Button { Text = Translator.resTranslate("OK"), DialogResult = DialogResult.OK, Location = new Point(192, 75), Size = new Size(75, 25) };
            Button cancel = new Button { Text = Translator.resTranslate("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(273, 75), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { optionOne, optionTwo, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>true if the group is removed with its events</summary>
        public bool GetSelectedOptionOne()
        {
            return optionOne.Checked;
        }
    }
}

using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SapsCommonResources;

namespace CommonActionEditor
{
    /// <summary>
    /// Shows the differences between the ABC and 123 lists and asks how they are synchronized: keep all events
    /// (each list gets the other's extra events), or keep the ABC list or the 123 list as it is and make the other
    /// list like it.
    /// </summary>
    public class SynchronizeDialog : Form
    {
        private readonly ListBox differences;
        private readonly RadioButton keepAll;
        /// <summary>
        /// No field is kept for the 123 option. The three buttons share one container, so only one
        /// is checked: KeepAll and KeepABCList both false means the 123 list is kept.
        /// </summary>
        private readonly RadioButton keepABC;

        public SynchronizeDialog()
        {
            Text = Translator.resTranslate("SynchronizeLists");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 340);
            // SelectionMode.None makes the list display-only; lines cannot be selected.
            differences = new ListBox { Location = new Point(12, 12), Size = new Size(396, 199), SelectionMode = SelectionMode.None };
            // Checked at start, so accepting the dialog at once keeps all events of both lists.
            keepAll = new RadioButton { Text = Translator.resTranslate("KeepAllEvents"), Location = new Point(12, 220), Size = new Size(396, 24), Checked = true };
            keepABC = new RadioButton { Text = Translator.resTranslate("KeepABCList"), Location = new Point(12, 246), Size = new Size(396, 24) };
            RadioButton keep123 = new RadioButton { Text = Translator.resTranslate("Keep123List"), Location = new Point(12, 272), Size = new Size(396, 24) };
            // DialogResult on each button closes the dialog with that result. AcceptButton and
            // CancelButton also bind Enter and Esc to them.
            Button ok = new Button { Text = Translator.resTranslate("OK"), DialogResult = DialogResult.OK, Location = new Point(252, 305), Size = new Size(75, 25) };
            Button cancel = new Button { Text = Translator.resTranslate("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(333, 305), Size = new Size(75, 25) };
            Controls.AddRange(new Control[] { differences, keepAll, keepABC, keep123, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The differences to show, one line each</summary>
        public List<string> Differences
        {
            // Replaces all shown lines. The value must not be null, since ToArray is called on it.
            set { differences.Items.Clear(); differences.Items.AddRange(value.ToArray()); }
        }

        /// <summary>true if each list gets the events only the other has</summary>
        public bool KeepAll
        {
            get { return keepAll.Checked; }
        }

        /// <summary>true if the ABC list stays as it is and the 123 list is made like it</summary>
        public bool KeepABCList
        {
            get { return keepABC.Checked; }
        }
    }
}

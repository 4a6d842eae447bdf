using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SapsCommonResources;
using static CommonActionEditor.CommonActionModel;

namespace CommonActionEditor
{
    /// <summary>
    /// Lets the user choose the group to add to a list.
    /// </summary>
    public class NewGroupDialog : Form
    {
        private readonly ListBox groups;

        public NewGroupDialog()
        {
            Text = Translator.resTranslate("NewGroup");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 330);
            // Group titles run past 200 characters, so without a horizontal scrollbar only their
            // start shows.
            groups = new ListBox { Location = new Point(12, 12), Size = new Size(336, 275), HorizontalScrollbar = false };
            Button ok = new Button { Text = Translator.resTranslate("OK"), DialogResult = DialogResult.OK, Location = new Point(192, 295), Size = new Size(75, 25) };
            Button cancel = new Button { Text = Translator.resTranslate("Cancel"), DialogResult = DialogResult.Cancel, Location = new Point(273, 295), Size = new Size(75, 25) };
            // A double-click accepts like OK, but only when an item is selected. Setting
            // DialogResult closes the modal dialog.
            groups.DoubleClick += (s, e) => { if (groups.SelectedItem != null) { DialogResult = DialogResult.OK; } };
            Controls.AddRange(new Control[] { groups, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public void AddItemToListBox(List<CommonActionItem> items)
        {
            groups.Items.AddRange(items.ToArray());
            // The first group is preselected so that OK without a click still returns one.
            if (groups.Items.Count > 0)
                groups.SelectedIndex = 0;
        }

        /// <summary>The chosen group; a group with an empty key when none is chosen</summary>
        public CommonActionItem GetSelectedGroup()
        {
            // The as cast gives null when nothing is selected or the entry is not a
            // CommonActionItem.
            return groups.SelectedItem as CommonActionItem ?? new CommonActionItem("");
        }
    }
}

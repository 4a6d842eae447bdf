using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ElteNoWPF;
using NetClientLib;
using NetRpcLib;

namespace ElteNo
{
    /// <summary>
    /// Comments on the session: a text, optionally graded (the session's grades, e.g. negative, neutral,
    /// positive), logged in the session log. In the add-comment dialog it closes after posting (OnClose(true))
    /// or on cancel (OnClose(false)).
    /// </summary>
    public class CommentControl : GenericUserControl
    {
        public static readonly string[] DefaultGrades = { "Negative", "Neutral", "Positive" };
        public const string GradeArgument = "grade";

        private readonly ServerParameter grades;
        private readonly TextBox text = new TextBox { Multiline = true, Dock = DockStyle.Fill, Tag = "ConsumesSpace", ScrollBars = ScrollBars.Vertical };
        private readonly FlowLayoutPanel gradePanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly Button post = new Button { Text = "Post", AutoSize = true };
        private readonly Button cancel = new Button { Text = "Cancel", AutoSize = true };
        private bool allowCloseAfterPost;

        /// <summary>The dialog may close: true after a post, false on cancel.</summary>
        public event Action<bool> OnClose;

        public CommentControl() : this(null)
        {
        }

        public CommentControl(Form parent) : base(parent)
        {
            grades = Parameter("SAPS_CommentGrades", ReloadGrades);
            post.Click += (s, e) => Post();
            cancel.Click += (s, e) => OnClose?.Invoke(false);
            cancel.Visible = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(post);
            Controls.Add(text);
            Controls.Add(gradePanel);
            Controls.Add(buttons);
            MinimumSize = new Size(240, 120);
            ReloadGrades();
        }

        public bool AllowCloseAfterPost
        {
            get => allowCloseAfterPost;
            set { allowCloseAfterPost = value; cancel.Visible = value; }
        }

        /// <summary>The comment being written.</summary>
        public string CommentText { get => text.Text; set => text.Text = value ?? ""; }

        /// <summary>The grade chosen, or null.</summary>
        public string SelectedGrade => gradePanel.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked)?.Text;

        public void FocusTextBox()
        {
            text.Focus();
            text.SelectionStart = text.TextLength;
        }

        public void SetPresetComment(string presetComment)
        {
            CommentText = presetComment;
        }

        /// <summary>Shows the grades of the session (or the default ones).</summary>
        public void ReloadGrades()
        {
            var names = grades.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(g => g.Trim()).Where(g => g.Length > 0).ToArray();
            gradePanel.Controls.Clear();
            foreach (var grade in names.Length > 0 ? names : DefaultGrades)
                gradePanel.Controls.Add(new RadioButton { Text = grade, AutoSize = true });
        }

        /// <summary>Logs the comment (with its grade) in the session log; an empty comment isn't posted.</summary>
        public bool Post()
        {
            string comment = CommentText.Trim();
            if (comment.Length == 0)
                return false;
            var arguments = SelectedGrade == null ? new LogArgument[0] : new[] { new LogArgument { name = GradeArgument, value = SelectedGrade } };
            (NetClient ?? NetClientManager.sGet()).logComment(comment, arguments);
            CommentText = "";
            foreach (var radio in gradePanel.Controls.OfType<RadioButton>())
                radio.Checked = false;
            if (AllowCloseAfterPost)
                OnClose?.Invoke(true);
            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;
using NetCommonLib;
using NetDataLib;

namespace ElteNo
{
    internal static class FormThread
    {
        /// <summary>Runs the action on the control's thread once it has a handle; before that on the thread of an open form with a handle, or directly when there is none.</summary>
        public static void Run(Control control, Action action)
        {
            // A control without a handle can't tell which thread owns it, so the first open form
            // with a handle stands in. With no such form, the action runs on the calling thread.
            var target = control.IsHandleCreated ? control : Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated);
            if (target != null && target.InvokeRequired)
                target.BeginInvoke(action);
            else
                action();
        }
    }

    /// <summary>
    /// The technical alerts browser: every warning of the client's ClientWarningManager (and those the application
    /// adds directly), newest last. Closing it only hides it.
    /// </summary>
    public class ClientWarningListForm : LleapBaseForm
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly List<ClientWarningManager.WarningEventArgs> items = new List<ClientWarningManager.WarningEventArgs>();
        private bool initialized;

        public ClientWarningListForm(Form parent, LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {
            Owner = parent;
            Text = "Technical alerts";
            Size = new Size(720, 360);
            StartPosition = FormStartPosition.CenterParent;
            foreach (var column in new[] { "Time", "Priority", "Title", "Text", "Source" })
                list.Columns.Add(column, column == "Text" ? 280 : 100);
            var clear = new Button { Text = "Clear", AutoSize = true, Dock = DockStyle.Bottom };
            // Both the backing list and the view are emptied, so Items and the rows stay in step.
            clear.Click += (s, e) => { items.Clear(); list.Items.Clear(); LocalClickEventHandler(s, e); };
            Controls.Add(list);
            Controls.Add(clear);
            // Only a user close is turned into a hide, so the list keeps collecting. Other
            // reasons, such as application exit, really close the form.
            FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    Hide();
                }
            };
        }

        public IReadOnlyList<ClientWarningManager.WarningEventArgs> Items => items;

        /// <summary>Starts listing the client's warnings.</summary>
        public void Init()
        {
            // This guard stops a second subscription, which would list each warning twice.
            if (initialized)
                return;
            initialized = true;
            // Warnings can be raised on other threads, so adding them is marshalled to the form.
            ClientWarningManager.get().WarningEvent += (s, e) => FormThread.Run(this, () => AddItemDirect(e));
        }

        public void AddItemDirect(ClientWarningManager.WarningEventArgs warning)
        {
            items.Add(warning);
            list.Items.Add(new ListViewItem(new[] { warning.Time, warning.Priority.ToString(), warning.Title, warning.Text, warning.Source }));
        }
    }

    /// <summary>
    /// Which warnings pop up (by priority), chosen by the instructor and kept in the user's settings; the rest
    /// only go to the technical alerts browser.
    /// </summary>
    public class ConfigureClientWarning : LleapBaseForm
    {
        /// <summary>
        /// The choice is stored per user, one priority name per line.
        /// </summary>
        internal static string FilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElteNo", "ClientWarnings.txt");

        /// <summary>The priorities that pop up.</summary>
        public static HashSet<ExceptionData.prio_enum> PopupPriorities { get; } = new HashSet<ExceptionData.prio_enum> { ExceptionData.prio_enum.High };

        private readonly Dictionary<ExceptionData.prio_enum, CheckBox> boxes = new Dictionary<ExceptionData.prio_enum, CheckBox>();

        public ConfigureClientWarning(LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {
            Text = "Configure messages";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            StartPosition = FormStartPosition.CenterParent;
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = "Show a message for warnings of priority:", AutoSize = true });
            foreach (ExceptionData.prio_enum priority in Enum.GetValues(typeof(ExceptionData.prio_enum)))
            {
                var box = new CheckBox { Text = priority.ToString(), AutoSize = true };
                boxes[priority] = box;
                panel.Controls.Add(box);
            }
            var ok = new Button { Text = "OK", AutoSize = true };
            // Only the checked priorities are saved. Saving none writes an empty file, which on a
            // later read means nothing pops up.
            ok.Click += (s, e) => { LocalClickEventHandler(s, e); Save(boxes.Where(b => b.Value.Checked).Select(b => b.Key)); Hide(); };
            panel.Controls.Add(ok);
            Controls.Add(panel);
        }

        /// <summary>Shows the current choice.</summary>
        public void Init()
        {
            InitializeClientWarningManager();
            foreach (var box in boxes)
                box.Value.Checked = PopupPriorities.Contains(box.Key);
        }

        /// <summary>Reads the saved choice (High only when none was saved).</summary>
        public static void InitializeClientWarningManager()
        {
            // With no file, the current set (High by default) is kept.
            if (!File.Exists(FilePath))
                return;
            PopupPriorities.Clear();
            // Lines that don't parse as a priority are skipped.
            foreach (var line in File.ReadAllLines(FilePath))
                if (Enum.TryParse(line.Trim(), out ExceptionData.prio_enum priority))
                    PopupPriorities.Add(priority);
        }

        public static void Save(IEnumerable<ExceptionData.prio_enum> priorities)
        {
            var chosen = priorities.ToList();
            // The folder is created on the first save.
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllLines(FilePath, chosen.Select(p => p.ToString()));
            // The in-memory set changes only after the write succeeded, so a failed write leaves
            // it as it was.
            PopupPriorities.Clear();
            PopupPriorities.UnionWith(chosen);
        }
    }

    /// <summary>
    /// The message that pops up for a warning of a priority the instructor chose (ConfigureClientWarning): shown
    /// over the main form while it is up, kept as uncleared until acknowledged or cleared by the warnings' source.
    /// </summary>
    public class DisplayClientWarning : LleapBaseForm
    {
        private readonly Form parent;
        private readonly List<ClientWarningManager.WarningEventArgs> uncleared = new List<ClientWarningManager.WarningEventArgs>();
        private readonly Label title = new Label { Dock = DockStyle.Top, AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Padding = new Padding(8) };
        private readonly Label text = new Label { Dock = DockStyle.Fill, Padding = new Padding(8) };
        private bool initialized;

        public DisplayClientWarning(Form parent, LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {
            this.parent = parent;
            Text = "Warning";
            Size = new Size(420, 200);
            StartPosition = FormStartPosition.CenterParent;
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            ok.Click += (s, e) => { LocalClickEventHandler(s, e); ClearAllWarnings(); };
            Controls.Add(text);
            Controls.Add(title);
            Controls.Add(ok);
            FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    // A user close counts as acknowledging every uncleared warning and only hides
                    // the form.
                    ClearAllWarnings();
                }
            };
        }

        public IReadOnlyList<ClientWarningManager.WarningEventArgs> Uncleared => uncleared;

        public void Init()
        {
            // This guard keeps the handlers from being added twice, which would pop each warning
            // up twice.
            if (initialized)
                return;
            initialized = true;
            ClientWarningManager.get().WarningEvent += (s, e) => FormThread.Run(this, () => Add(e));
            ClientWarningManager.get().ClearWarningsEvent += s => FormThread.Run(this, ClearAllWarnings);
        }

        private void Add(ClientWarningManager.WarningEventArgs warning)
        {
            // Warnings of other priorities don't pop up; they still reach the technical alerts
            // browser.
            if (!ConfigureClientWarning.PopupPriorities.Contains(warning.Priority))
                return;
            uncleared.Add(warning);
            // The newest warning's title and text replace the shown ones, while all of them stay
            // in uncleared.
            title.Text = warning.Title;
            text.Text = warning.Text;
            // The message shows only while the main form is visible. When the message is already
            // up, only its text changes.
            if (parent != null && parent.Visible && !Visible)
                Show(parent);
        }

        public bool HasUnclearedWarnings()
        {
            return uncleared.Count > 0;
        }

        public void ClearAllWarnings()
        {
            // Every uncleared warning is dropped, not just the one shown.
            uncleared.Clear();
            if (Visible)
                Hide();
        }
    }
}

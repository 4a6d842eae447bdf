using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ElteNo
{
    /// <summary>The button of a custom message dialog that the user pressed, first (left) to fourth.</summary>
    public enum CustomDialogResult
    {
        None,
        First,
        Second,
        Third,
        Fourth,
    }

    public interface ICustomMessageDialog
    {
        /// <summary>True when the user asked not to be asked again: ShowDialog then answers the remembered choice.</summary>
        bool IsDisabled { get; }

        /// <summary>The button pressed (or remembered).</summary>
        CustomDialogResult DialogResult { get; }

        /// <summary>The remembered choice, when the user asked not to be asked again; else null.</summary>
        CustomDialogResult? LastChoice { get; }

        Icon Icon { get; set; }

        /// <summary>The title, the text, and up to four buttons with their tooltips; a button with no text is hidden.</summary>
        void SetupButtons(string title, string text, string button1, string tooltip1, string button2, string tooltip2,
            string button3 = "", string tooltip3 = "", string button4 = "", string tooltip4 = "");

        /// <summary>True when a button was pressed (or a choice is remembered); false when the dialog was closed otherwise.</summary>
        bool? ShowDialog();

        /// <summary>Shows the dialog without waiting; the callback gets the button pressed.</summary>
        void Show(Action<CustomDialogResult> buttonPressed);

        void Close();
    }

    /// <summary>A message with up to four buttons, and optionally "don't show again", which remembers the choice by the dialog's id.</summary>
    public class CustomMessageDialog : Form, ICustomMessageDialog
    {
        private const string Group = "CustomMessageDialog";
        private readonly string id;
        private readonly Label textLabel = new Label { Dock = DockStyle.Fill, Padding = new Padding(12) };
        private readonly CheckBox dontShowAgain = new CheckBox { Text = Properties.Resources.DisableableMessage_DontShowAgain, AutoSize = true };
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.LeftToRight };
        private readonly ToolTip toolTip = new ToolTip();
        private CustomDialogResult result = CustomDialogResult.None;
        private Action<CustomDialogResult> callback;

        private CustomMessageDialog(string id, bool canDisable)
        {
            this.id = id;
            Width = 480;
            Height = 220;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            Controls.Add(textLabel);
            if (canDisable)
                buttons.Controls.Add(dontShowAgain);
            Controls.Add(buttons);
            FormClosed += (s, e) => callback?.Invoke(result);
        }

        /// <param name="id">Names the dialog, for the remembered choice.</param>
        /// <param name="canDisable">Offers "don't show again".</param>
        public static ICustomMessageDialog Create(string id, bool canDisable)
        {
            return new CustomMessageDialog(id, canDisable);
        }

        /// <summary>Asks every dialog again.</summary>
        public static void ClearAllChoices()
        {
            ChoiceStore.Clear(Group);
        }

        public CustomDialogResult? LastChoice
        {
            get { return Enum.TryParse(ChoiceStore.Get(Group, id), out CustomDialogResult choice) ? choice : (CustomDialogResult?)null; }
        }

        public bool IsDisabled => LastChoice != null;

        CustomDialogResult ICustomMessageDialog.DialogResult => result;

        public void SetupButtons(string title, string text, string button1, string tooltip1, string button2, string tooltip2,
            string button3 = "", string tooltip3 = "", string button4 = "", string tooltip4 = "")
        {
            Text = title;
            textLabel.Text = text;
            var texts = new[] { (button1, tooltip1), (button2, tooltip2), (button3, tooltip3), (button4, tooltip4) };
            for (int i = 0; i < texts.Length; i++)
            {
                if (string.IsNullOrEmpty(texts[i].Item1))
                    continue;
                var choice = (CustomDialogResult)(i + 1);
                var button = new Button { Text = texts[i].Item1, AutoSize = true };
                toolTip.SetToolTip(button, texts[i].Item2);
                button.Click += (s, e) => Choose(choice);
                buttons.Controls.Add(button);
            }
            if (buttons.Controls.Contains(dontShowAgain))
                buttons.Controls.SetChildIndex(dontShowAgain, buttons.Controls.Count - 1);
        }

        private void Choose(CustomDialogResult choice)
        {
            result = choice;
            if (dontShowAgain.Checked)
                ChoiceStore.Set(Group, id, choice.ToString());
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        bool? ICustomMessageDialog.ShowDialog()
        {
            if (IsDisabled)
            {
                result = LastChoice.Value;
                return true;
            }
            return base.ShowDialog() == System.Windows.Forms.DialogResult.OK && result != CustomDialogResult.None;
        }

        public void Show(Action<CustomDialogResult> buttonPressed)
        {
            if (IsDisabled)
            {
                result = LastChoice.Value;
                buttonPressed?.Invoke(result);
                return;
            }
            callback = buttonPressed;
            base.Show();
        }
    }
}

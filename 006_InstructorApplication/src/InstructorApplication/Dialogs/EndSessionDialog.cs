/*
 * Builds a fixed-size, centered dialog that sizes itself to a message and a row of buttons. Each
 * choice button closes the dialog and then publishes its event on the Messenger, while Close only
 * closes it. The debriefing choice is offered only when MasterManager reports that a debriefing
 * system is in use, so the row holds either two or three buttons.
 */
using System.Windows.Forms;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;
using ObsaVex;
using SapsCommonResources;

namespace InstructorApplication.Dialogs
{
    /// <summary>
    /// Shown when the session has ended: go to the debriefing (when a debriefing system is used), start a new session,
    /// or close and stay with the ended session.
    /// </summary>
    public class EndSessionDialog : LleapBaseForm
    {
        public EndSessionDialog(LleapEventHubHandlerService lleapEventHubHandlerService) : base(lleapEventHubHandlerService)
        {
            Text = Translator.gettextTranslate("Session ended", false);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
            layout.Controls.Add(new Label { Text = Translator.gettextTranslate("The session has ended.", false), AutoSize = true, Margin = new Padding(0, 0, 0, 12) });
            var buttons = new FlowLayoutPanel { AutoSize = true };
            // The debriefing button is added first when present, so it sits at the start of the
            // row, before the new-session and Close buttons.
            if (MasterManager.get().IsUsingDebriefSystem())
            {
                buttons.Controls.Add(Choice(Translator.gettextTranslate("Go to debriefing", false), EventEnum.GotoDebriefViewer));
            }
            buttons.Controls.Add(Choice(Translator.gettextTranslate("Start new session", false), EventEnum.StartNewSession));
            // Close publishes nothing. Because it is also set as CancelButton, pressing Escape
            // clicks it the same way.
            var close = new Button { Text = Translator.gettextTranslate("Close", false), DialogResult = DialogResult.Cancel, AutoSize = true };
            close.Click += LocalClickEventHandler;
            buttons.Controls.Add(close);
            CancelButton = close;
            layout.Controls.Add(buttons);
            Controls.Add(layout);
        }

        private Button Choice(string text, EventEnum ev)
        {
            var button = new Button { Text = text, DialogResult = DialogResult.OK, AutoSize = true };
            // The order matters: the shared click handler runs first, then Close, then Publish.
            // Listeners of the event therefore run after this dialog has already been asked to
            // close.
            button.Click += (sender, e) =>
            {
                LocalClickEventHandler(sender, e);
                Close();
                Messenger.Publish(ev);
            };
            return button;
        }
    }
}

/*
 * Shows a modal About box built from the program name, the entry assembly's version and up to
 * three optional lines.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SapsCommonResources
{
    /// <summary>
    /// The About box of the Zalrevel programs: the program's name and version, then the address of the legal
    /// information and additional version information where they are given.
    /// </summary>
    public class AboutView : Form
    {
        public static void ShowWindow(string appName, string legalInfoUrl, string additionalInfoTitle, string additionalInfo)
        {
            // Falls back to the calling assembly when there is no entry assembly; null or empty
            // optional lines are skipped, so no blank lines appear.
            string text = appName + Environment.NewLine + "Version " + (Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly()).GetName().Version;
            foreach (string line in new[] { legalInfoUrl, additionalInfoTitle, additionalInfo })
            {
                if (!string.IsNullOrEmpty(line))
                    text += Environment.NewLine + line;
            }
            // ShowDialog blocks until the box closes, and the using block disposes the form
            // afterwards.
            using (AboutView view = new AboutView(appName, text))
                view.ShowDialog();
        }

        private AboutView(string appName, string text)
        {
            Text = appName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 150);
            Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(336, 90) });
            Button ok = new Button { Text = Translator.resTranslate("OK"), DialogResult = DialogResult.OK, Location = new Point(273, 113), Size = new Size(75, 25) };
            Controls.Add(ok);
            // The OK button is both the accept and the cancel button, so Enter and Escape close
            // the box.
            AcceptButton = CancelButton = ok;
        }
    }
}

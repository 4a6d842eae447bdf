using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;
using NetClientLib;
using NetParamLibCS;

namespace ObsaVex
{
    /// <summary>
    /// A kind of file the instructor hands to the simulator during a session (lab reports, media): the files of the
    /// user's and the installed folders, a dialog to choose one, and the server parameter that names the file sent,
    /// which the patient monitor shows.
    /// </summary>
    public abstract class ResourceFileManager
    {
        private readonly string mParameterName;
        private readonly string mTitle;
        private ParameterDocValue<string> mSentFile;
        private Form mOwner;
        private ResourceFileDialog mDialog;

        protected ResourceFileManager(string parameterName, string title)
        {
            mParameterName = parameterName;
            mTitle = title;
        }

        protected LleapEventHubHandlerService Hub { get; set; }

        /// <summary>The folders the files are listed from, the user's first.</summary>
        protected abstract IEnumerable<string> Folders { get; }

        public void setOwner(Form owner)
        {
            mOwner = owner;
        }

        public void SetupParameters()
        {
            // The as cast leaves mSentFile null if the parameter is not a string document value,
            // and Send then returns false.
            mSentFile = ParameterMaker.sGet().createServerMirrorParameter(
                SessionManager.GetApplicationParameterListName(Strings.ProParam), mParameterName, ParameterType.Doc) as ParameterDocValue<string>;
        }

        /// <summary>The files there are to send, by name; a user's file hides an installed one of the same name.</summary>
        public List<string> GetFiles()
        {
            var files = new List<string>();
            foreach (string folder in Folders.Where(Directory.Exists))
            {
                // Folders lists the user's folder first, so its files enter the list first, and a
                // later file with the same name (compared case-sensitively) is skipped. Example:
                // the user folder has a.pdf and the installed folder has a.pdf and b.pdf; the list
                // holds the user's a.pdf and the installed b.pdf.
                files.AddRange(Directory.GetFiles(folder).Where(f => !files.Any(g => Path.GetFileName(g) == Path.GetFileName(f))));
            }
            return files;
        }

        /// <summary>Uploads the file to the session's folder on the simulator and names it in the server parameter.</summary>
        public bool Send(string file)
        {
            string serverFile = FolderManager.Get().SendFileToServer(file);
            // False when the upload gives no server path or when SetupParameters has not made the
            // parameter. The upload has been tried in both cases.
            if (string.IsNullOrEmpty(serverFile) || mSentFile == null)
            {
                return false;
            }
            mSentFile.paramValue = serverFile;
            return true;
        }

        public void ShowDialog()
        {
            // One dialog is kept and reused. A new one is made only when none exists or the last
            // one was disposed.
            if (mDialog == null || mDialog.IsDisposed)
            {
                mDialog = new ResourceFileDialog(this, mTitle, Hub);
            }
            mDialog.Reload();
            // ShowDialog throws on a form that is already visible, so a call while the dialog is
            // open only refreshes its list.
            if (!mDialog.Visible)
            {
                mDialog.ShowDialog(mOwner);
            }
        }

        protected void HideDialog()
        {
            if (mDialog != null && !mDialog.IsDisposed && mDialog.Visible)
            {
                mDialog.Hide();
            }
        }
    }

    internal class ResourceFileDialog : LleapBaseForm
    {
        private readonly ResourceFileManager mManager;
        private readonly ListBox mFiles = new ListBox { Dock = DockStyle.Fill };

        public ResourceFileDialog(ResourceFileManager manager, string title, LleapEventHubHandlerService hub) : base(hub)
        {
            mManager = manager;
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            Width = 400;
            Height = 300;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var close = new Button { Text = Strings.Close, DialogResult = DialogResult.Cancel, AutoSize = true };
            var send = new Button { Text = Strings.Send, AutoSize = true };
            close.Click += LocalClickEventHandler;
            send.Click += (s, e) =>
            {
                LocalClickEventHandler(s, e);
                // The chosen name is mapped back to a full path through GetFiles, which applies
                // the same user-before-installed rule as the list.
                if (mFiles.SelectedItem is string name && !mManager.Send(mManager.GetFiles().First(f => Path.GetFileName(f) == name)))
                {
                    MessageBox.Show(this, Strings.SendFailed + name, Text);
                }
            };
            buttons.Controls.Add(close);
            buttons.Controls.Add(send);
            Controls.Add(mFiles);
            Controls.Add(buttons);
            CancelButton = close;
        }

        public void Reload()
        {
            mFiles.Items.Clear();
            mFiles.Items.AddRange(mManager.GetFiles().Select(Path.GetFileName).ToArray<object>());
        }
    }

    /// <summary>The patient's lab reports (laboratory results) the instructor sends to the patient monitor.</summary>
    public class ReportManager : ResourceFileManager
    {
        private static readonly ReportManager sReportManager = new ReportManager();

        private ReportManager() : base("SAPS_LabReport", Strings.LabReports)
        {
        }

        /// <summary>
        /// A null hub keeps the one set before. The hub reaches a dialog only when ShowDialog makes
        /// a new one.
        /// </summary>
        public static ReportManager get(LleapEventHubHandlerService hub = null)
        {
            if (hub != null)
            {
                sReportManager.Hub = hub;
            }
            return sReportManager;
        }

        protected override IEnumerable<string> Folders =>
            new[] { FolderManager.Get().GetUserLabsDirectory(), FolderManager.Get().GetDefaultLabsDirectory() };
    }

    /// <summary>The pictures and videos the instructor sends to the patient monitor.</summary>
    public class MediaTransferManager : ResourceFileManager
    {
        private static readonly MediaTransferManager sMediaTransferManager = new MediaTransferManager();

        private MediaTransferManager() : base("SAPS_MediaFile", Strings.TransferMedia)
        {
        }

        public static MediaTransferManager get(LleapEventHubHandlerService hub = null)
        {
            if (hub != null)
            {
                sMediaTransferManager.Hub = hub;
            }
            return sMediaTransferManager;
        }

        protected override IEnumerable<string> Folders =>
            new[] { FolderManager.Get().GetUserMediaDirectory(), FolderManager.Get().GetDefaultMediaDirectory() };

        /// <summary>The main window hides (a debriefing starts): so does the dialog.</summary>
        public void OnHideMainWindow()
        {
            HideDialog();
        }
    }
}

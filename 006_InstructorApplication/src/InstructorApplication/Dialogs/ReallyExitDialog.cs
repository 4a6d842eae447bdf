/*
 * Asks the user to confirm quitting or starting a new session, and can offer to shut down other
 * machines at the same time. The constructor picks the texts and restores the last radio choice
 * from settings. It also builds ShutdownOptions from registered network clients on other hosts and
 * from the session's manikin type, or hides the shutdown controls entirely. OnLoad fills the
 * checked list from the stored choices, okButton_Click writes the choices back to settings, and
 * callers read IdsToShutDown after the dialog closes. ShutdownOptions and the list box items share
 * indexes, and the click handler depends on that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
using Lleap.EventHub.Handler.Services.LleapEventHubHandler;
using Lleap.Ui.Base.Bases.Forms;
using ElteNoPublic.Tools;
using Log = ElteNoPublic.Tools.Log;
using ObsaVex;
using NetClientLib;
using NetDataLib;
using Resources = InstructorApplication.Properties.Resources;
using Settings = InstructorApplication.Properties.Settings;


namespace InstructorApplication.Dialogs
{
    public class ReallyExitDialog : LleapBaseForm
    {
        /// <summary>
        /// True when the shutdown controls are hidden. In that case OK saves no settings and
        /// IdsToShutDown returns null.
        /// </summary>
        private bool _noShutdown;
        /// <summary>
        /// Set only when nothing needs confirming (no shutdown choices and no session change), so
        /// Create discards the dialog.
        /// </summary>
        private bool _autoClose;

        /// <summary>
        /// Callers must handle null. It is returned when the constructor finds nothing to ask; the
        /// dialog's DialogResult is then OK and it is closed at once.
        /// </summary>
        public static ReallyExitDialog Create(EventEnum? ev,bool sessionChanged = true)
        {
            var ret = new ReallyExitDialog(ev,sessionChanged);
            if (ret.AutoClose)
            {
                ret.Close();
                return null;
            }
            return ret;
        }
        public bool AutoClose => _autoClose;


        protected ReallyExitDialog(EventEnum? ev,bool sessionChanged=true) : base(LleapEventHubHandlerService.Instance())
        {
            InitializeComponent();
            _noShutdown = false;
            
            var description = "";
            var titleText = "";
            var okText = "";
            var cancelText = "";

            if (sessionChanged)
            {
                // The start-new-session texts are used only for StartNewSession. Every other
                // event, including null, gets the quit texts.
                if (ev.HasValue && ev == EventEnum.StartNewSession)
                {
                    titleText = Resources.MessageBoxLib_StartNewSessionWithoutGoingToDebriefTitle;
                    // The message variant depends on a MasterManager flag read each time the
                    // dialog is built.
                    description = MasterManager.get().IsUsingSimCaptureServer ? Resources.MessageBoxLib_StartNewSessionWithoutGoingToDebrief2 : Resources.MessageBoxLib_StartNewSessionWithoutGoingToDebrief;
                    okText = Resources.MessageBoxLib_StartNewSessionWithoutGoingToDebriefButton;
                    cancelText = Resources.MessageBoxLib_StartNewSessionWithoutGoingToDebriefCancel;
                }
                else
                {
                    titleText = Resources.MessageBoxLib_QuitWithoutGoingToDebriefTitle;
                    description = MasterManager.get().IsUsingSimCaptureServer ? Resources.MessageBoxLib_QuitWithoutGoingToDebrief2 : Resources.MessageBoxLib_QuitWithoutGoingToDebrief;
                    okText = Resources.MessageBoxLib_QuitWithoutGoingToDebriefButton;
                    cancelText = Resources.MessageBoxLib_QuitWithoutGoingToDebriefCancel;
                }
            }
            else
            {
                titleText = Resources.MessageBoxLib_QuitTitle;
                description = Resources.MessageBoxLib_QuitMessage;
                // Without a session change, the title and message are plain quit texts, but the
                // button captions are the same as in the quit-without-debrief case.
                okText = Resources.MessageBoxLib_QuitWithoutGoingToDebriefButton;
                cancelText = Resources.MessageBoxLib_QuitWithoutGoingToDebriefCancel;
            }

            iconPictureBox.Image = SystemIcons.Information.ToBitmap();
           
            Text = titleText;
            descriptionLabel.Text = description;

            okButton.Text = okText;
            cancelButton.Text = cancelText;

            try
            {
                // Both radios are set explicitly from the stored flag. Any failure reading
                // settings falls back to exit-only in the catch below.
                exitLLEAPAndShutdownRadioButton.Checked = Settings.Default.preselectShutdownWhenExiting;
                exitLLEAPOnlyRadioButton.Checked = !Settings.Default.preselectShutdownWhenExiting;
                // Called by hand so the list box's Enabled state matches the restored radio even
                // if no CheckedChanged event fired.
                exitLLEAPAndShutdownRadioButton_CheckedChanged(null, null);
            }
            catch
            {
                exitLLEAPOnlyRadioButton.Checked = true;
            }

            var clientInfos = NetClientManager.sGet().getRegisteredClientInfos();

            var hasPm = false;
            var has3g = false;
            var hasLlle = false;
            var hasLinkbox = false;

            var localName = HostNameInfo.GetBonjourAndAliveDataName();
            foreach (var info in clientInfos)
            {
                try
                {
                    // A client ID needs at least two separator-delimited parts. The second part is
                    // compared case-insensitively to this host's name, so IDs with one part and
                    // clients on the local machine are never offered for shutdown.
                    var idParts = info.ClientId.Split(TextFilter.DataSeparator);
                    if (idParts.Length < 2 || idParts[1].Equals(localName, StringComparison.InvariantCultureIgnoreCase))
                        continue;

                    switch (info.ClientType)
                    {
                        case ClientType.LLLE:
                        case ClientType.VSLE:
                        case ClientType.ILLE:
                            hasLlle = true;
                            break;
                        case ClientType.PM:
                        case ClientType.PERSIST:
                            hasPm = true;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex, @"Error detecting attached clients");
                }
            }

            // Virtual manikins add no simulator option. For real ones, the listed types add
            // Simulator3G only when the server runs on another host, and every other type adds
            // SimulatorLinkbox unconditionally.
            if (!SessionManager.get().IsVirtualManikin)
            {
                var manikinType = SessionManager.get().ManikinType;

                switch (manikinType)
                {
                    case ManikinNameEnum.SimMan3G:
                    case ManikinNameEnum.SimManAlS:
                    case ManikinNameEnum.SimNewB:
                    case ManikinNameEnum.SimManWithFeedBack:
                    case ManikinNameEnum.SimJunior:
                        if (!NetClientManager.sGet().getServerHostName().Equals(localName, StringComparison.InvariantCultureIgnoreCase))
                            has3g = true;
                        break;

                    default:
                        hasLinkbox = true;
                        break;
                }
            }

            // The add order fixes the list box order: 3G, Linkbox, then the client-derived
            // options. At most one of the two simulator options can appear.
            ShutdownOptions=new List<ShutdownOption>();
            if (has3g)
            {
                ShutdownOptions.Add(new ShutdownOption(ShutdownOption.ShutdownOptionEnum.Simulator3G));
            }
            if (hasLinkbox)
            {
                ShutdownOptions.Add(new ShutdownOption(ShutdownOption.ShutdownOptionEnum.SimulatorLinkbox));
            }
            if (hasLlle)
            {
                ShutdownOptions.Add(new ShutdownOption(ShutdownOption.ShutdownOptionEnum.LLEAP));
            }
            if (hasPm)
            {
                ShutdownOptions.Add(new ShutdownOption(ShutdownOption.ShutdownOptionEnum.PM));
            }

            // RestartSession and StartNewSession never offer shutdown, even when options exist.
            if (ShutdownOptions.Count == 0 || (
                ev.HasValue &&
                (
                    ev== EventEnum.RestartSession ||
                    (ev == EventEnum.StartNewSession)
                )
                ))
            {
                _noShutdown = true;
                exitLLEAPAndShutdownRadioButton.Visible = false;
                exitLLEAPOnlyRadioButton.Visible = false;
                choicesCheckedListbox.Visible = false;
                // The form shrinks by the hidden controls' heights less 50. With the designer
                // sizes 23, 23 and 60, that is 106 - 50 = 56 pixels.
                Height -= exitLLEAPAndShutdownRadioButton.Height + exitLLEAPOnlyRadioButton.Height + choicesCheckedListbox.Height - 50;

                // Returning early here also leaves the three Click handlers below unattached.
                if (!sessionChanged)
                {
                    DialogResult = DialogResult.OK;
                    _autoClose = true;
                }
                return;
            }

			// These handlers are attached only when the shutdown choices are visible.
			exitLLEAPAndShutdownRadioButton.Click += LocalClickEventHandler;
			exitLLEAPOnlyRadioButton.Click += LocalClickEventHandler;
			choicesCheckedListbox.Click += LocalClickEventHandler;
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Items are the ShutdownOption objects themselves, so the list shows Title and the
            // click handler can index back into ShutdownOptions.
            choicesCheckedListbox.DisplayMember = nameof(ShutdownOption.Title);
            choicesCheckedListbox.ValueMember = nameof(ShutdownOption.Checked);
            choicesCheckedListbox.Items.Clear();
            int i=0;
            foreach (var option in ShutdownOptions)
            {
                // An option starts checked only if the stored settings string contains its exact
                // Shutdown tag. A null setting, or an Ignore tag, leaves it unchecked.
                option.Checked = !(Settings.Default.preselectedShutdownChoices == null || !Settings.Default.preselectedShutdownChoices.Contains(@"<Shutdown>" + option.ID + @"</Shutdown>"));
                choicesCheckedListbox.Items.Add(option);
                // The counter i tracks the index Items.Add just used, keeping the visual check
                // state in step with option.Checked.
                choicesCheckedListbox.SetItemChecked(i, option.Checked);
                i++;
            }
        }

        /// <summary>
        /// One shutdown target. ID is the enum member's name and is what both the settings string
        /// and IdsToShutDown use.
        /// </summary>
        public class ShutdownOption
        {
            public ShutdownOption(ShutdownOptionEnum type)
            {
                ID = type.ToString();
                switch (type)
                {
                    case ShutdownOptionEnum.Simulator3G:
                    case ShutdownOptionEnum.SimulatorLinkbox:
                        // Both simulator kinds share one title, so the user sees the same label
                        // whichever is present.
                        Title = Resources.ShutdownOptionEnum_Simulator;
                        break;
                    case ShutdownOptionEnum.PM:
                        Title = Resources.ShutdownOptionEnum_PM;
                        break;
                    case ShutdownOptionEnum.LLEAP:
                        Title = Resources.ShutdownOptionEnum_LLEAP;
                        break;
                }
            }
            public bool Checked { get; set; }
            public string Title { get; set; }
            public string ID { get; set; }
            public enum ShutdownOptionEnum
            {
                Simulator3G,
                SimulatorLinkbox,
                PM,
                LLEAP,
            }
        }
        public List<ShutdownOption> ShutdownOptions { get; set; }

        /// <summary>
        /// The choice list is usable only while the shutdown radio is selected.
        /// </summary>
        private void exitLLEAPAndShutdownRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            choicesCheckedListbox.Enabled = exitLLEAPAndShutdownRadioButton.Checked;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
			LocalClickEventHandler(sender, e);

			DialogResult = DialogResult.OK;

            // When choices are hidden, the stored preferences are left untouched.
            if (!_noShutdown)
            {
                // Builds a string that records every option. For example, Simulator3G checked and
                // PM unchecked give
                // <Store><Shutdown>Simulator3G</Shutdown><Ignore>PM</Ignore></Store>. OnLoad later
                // looks only for the Shutdown tags.
                var data = "<Store>";

                foreach (var option in ShutdownOptions)
                {
                    if (option.Checked)
                    {
                        data += @"<Shutdown>" + option.ID + @"</Shutdown>";
                    }
                    else
                    {
                        data += @"<Ignore>" + option.ID + @"</Ignore>";
                    }

                }
                data += @"</Store>";
                Settings.Default.preselectShutdownWhenExiting = exitLLEAPAndShutdownRadioButton.Checked;
                Settings.Default.preselectedShutdownChoices = data;
                Settings.Default.Save();
            }

            Close();
        }

        /// <summary>
        /// Returns null when shutdown is hidden, not chosen, or no option is checked. Otherwise it
        /// returns the checked IDs in list order.
        /// </summary>
        public List<string> IdsToShutDown()
        {
            if (_noShutdown || exitLLEAPAndShutdownRadioButton == null || !exitLLEAPAndShutdownRadioButton.Checked) return null;
            
            var newList = new List<string>();
            foreach (var option in ShutdownOptions)
            {
                if (option.Checked)
                {
                    newList.Add(option.ID);
                }
            }
            return (newList.Count>0)?newList:null;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
			LocalClickEventHandler(sender, e);

			DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Locates the item under the mouse by its rectangle, toggles its check state and mirrors
        /// the new value into ShutdownOptions at the same index. Indeterminate is treated like
        /// unchecked.
        /// </summary>
        private void choicesCheckedListbox_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < choicesCheckedListbox.Items.Count; i++)
            {
                if (!choicesCheckedListbox.GetItemRectangle(i).Contains(choicesCheckedListbox.PointToClient(MousePosition)))
                    continue;

                switch (choicesCheckedListbox.GetItemCheckState(i))
                {
                    case CheckState.Checked:
                        choicesCheckedListbox.SetItemCheckState(i, CheckState.Unchecked);
                        ShutdownOptions[i].Checked = false;
                        break;
                    case CheckState.Indeterminate:
                    case CheckState.Unchecked:
                        choicesCheckedListbox.SetItemCheckState(i, CheckState.Checked);
                        ShutdownOptions[i].Checked = true;
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.choicesCheckedListbox = new System.Windows.Forms.CheckedListBox();
            this.exitLLEAPOnlyRadioButton = new System.Windows.Forms.RadioButton();
            this.exitLLEAPAndShutdownRadioButton = new System.Windows.Forms.RadioButton();
            this.descriptionLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.Location = new System.Drawing.Point(16, 11);
            this.iconPictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(64, 54);
            this.iconPictureBox.TabIndex = 0;
            this.iconPictureBox.TabStop = false;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.okButton.Location = new System.Drawing.Point(311, 241);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(100, 28);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "<OKButton>";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.cancelButton.Location = new System.Drawing.Point(419, 241);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(100, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "<CancelButton>";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // choicesCheckedListbox
            // 
            this.choicesCheckedListbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.choicesCheckedListbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.choicesCheckedListbox.CheckOnClick = true;
            this.choicesCheckedListbox.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.choicesCheckedListbox.ForeColor = System.Drawing.Color.White;
            this.choicesCheckedListbox.FormattingEnabled = true;
            this.choicesCheckedListbox.Location = new System.Drawing.Point(119, 158);
            this.choicesCheckedListbox.Margin = new System.Windows.Forms.Padding(4);
            this.choicesCheckedListbox.Name = "choicesCheckedListbox";
            this.choicesCheckedListbox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.choicesCheckedListbox.Size = new System.Drawing.Size(415, 60);
            this.choicesCheckedListbox.TabIndex = 3;
            this.choicesCheckedListbox.Click += new System.EventHandler(this.choicesCheckedListbox_Click);
            // 
            // exitLLEAPOnlyRadioButton
            // 
            this.exitLLEAPOnlyRadioButton.AutoSize = true;
            this.exitLLEAPOnlyRadioButton.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.exitLLEAPOnlyRadioButton.ForeColor = System.Drawing.Color.White;
            this.exitLLEAPOnlyRadioButton.Location = new System.Drawing.Point(92, 111);
            this.exitLLEAPOnlyRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.exitLLEAPOnlyRadioButton.Name = "exitLLEAPOnlyRadioButton";
            this.exitLLEAPOnlyRadioButton.Size = new System.Drawing.Size(128, 23);
            this.exitLLEAPOnlyRadioButton.TabIndex = 4;
            this.exitLLEAPOnlyRadioButton.TabStop = true;
            this.exitLLEAPOnlyRadioButton.Text = "Exit LLEAP only";
            this.exitLLEAPOnlyRadioButton.UseVisualStyleBackColor = true;
            // 
            // exitLLEAPAndShutdownRadioButton
            // 
            this.exitLLEAPAndShutdownRadioButton.AutoSize = true;
            this.exitLLEAPAndShutdownRadioButton.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.exitLLEAPAndShutdownRadioButton.ForeColor = System.Drawing.Color.White;
            this.exitLLEAPAndShutdownRadioButton.Location = new System.Drawing.Point(92, 134);
            this.exitLLEAPAndShutdownRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.exitLLEAPAndShutdownRadioButton.Name = "exitLLEAPAndShutdownRadioButton";
            this.exitLLEAPAndShutdownRadioButton.Size = new System.Drawing.Size(204, 23);
            this.exitLLEAPAndShutdownRadioButton.TabIndex = 5;
            this.exitLLEAPAndShutdownRadioButton.TabStop = true;
            this.exitLLEAPAndShutdownRadioButton.Text = "Exit LLEAP and shutdown...";
            this.exitLLEAPAndShutdownRadioButton.UseVisualStyleBackColor = true;
            this.exitLLEAPAndShutdownRadioButton.CheckedChanged += new System.EventHandler(this.exitLLEAPAndShutdownRadioButton_CheckedChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionLabel.AutoEllipsis = true;
            this.descriptionLabel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.descriptionLabel.ForeColor = System.Drawing.Color.White;
            this.descriptionLabel.Location = new System.Drawing.Point(88, 11);
            this.descriptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(431, 96);
            this.descriptionLabel.TabIndex = 6;
            this.descriptionLabel.Text = "<descriptionLabel>";
            // 
            // ReallyExitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.ClientSize = new System.Drawing.Size(535, 284);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.exitLLEAPAndShutdownRadioButton);
            this.Controls.Add(this.exitLLEAPOnlyRadioButton);
            this.Controls.Add(this.choicesCheckedListbox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.iconPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReallyExitDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ReallyExitDialog";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private PictureBox iconPictureBox;
        private Button okButton;
        private Button cancelButton;
        private CheckedListBox choicesCheckedListbox;
        private RadioButton exitLLEAPOnlyRadioButton;
        private RadioButton exitLLEAPAndShutdownRadioButton;
        private Label descriptionLabel;
    }
}

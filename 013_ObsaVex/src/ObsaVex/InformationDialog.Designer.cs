namespace ObsaVex
{
    partial class InformationDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.m_label = new System.Windows.Forms.Label();
            this.m_list = new System.Windows.Forms.ListBox();
            this.m_yes = new System.Windows.Forms.Button();
            this.m_no = new System.Windows.Forms.Button();
            this.m_ok = new System.Windows.Forms.Button();
            this.m_layoutPanel = new System.Windows.Forms.Panel();
            this.m_layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_label
            // 
            this.m_label.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_label.Location = new System.Drawing.Point(0, 0);
            this.m_label.Margin = new System.Windows.Forms.Padding(13, 10, 3, 0);
            this.m_label.Name = "m_label";
            this.m_label.Padding = new System.Windows.Forms.Padding(10, 5, 10, 0);
            this.m_label.Size = new System.Drawing.Size(755, 74);
            this.m_label.TabIndex = 0;
            this.m_label.Text = "label";
            // 
            // m_list
            // 
            this.m_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_list.FormattingEnabled = true;
            this.m_list.HorizontalScrollbar = true;
            this.m_list.Location = new System.Drawing.Point(12, 78);
            this.m_list.Name = "m_list";
            this.m_list.ScrollAlwaysVisible = true;
            this.m_list.Size = new System.Drawing.Size(731, 173);
            this.m_list.TabIndex = 1;
            // 
            // m_yes
            // 
            this.m_yes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_yes.Location = new System.Drawing.Point(1, 5);
            this.m_yes.Name = "m_yes";
            this.m_yes.Size = new System.Drawing.Size(75, 23);
            this.m_yes.TabIndex = 2;
            this.m_yes.Text = "&Yes";
            this.m_yes.UseVisualStyleBackColor = true;
            this.m_yes.Click += new System.EventHandler(this.OnYesClick);
            // 
            // m_no
            // 
            this.m_no.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_no.Location = new System.Drawing.Point(195, 5);
            this.m_no.Name = "m_no";
            this.m_no.Size = new System.Drawing.Size(75, 23);
            this.m_no.TabIndex = 3;
            this.m_no.Text = "&No";
            this.m_no.UseVisualStyleBackColor = true;
            this.m_no.Click += new System.EventHandler(this.OnNoClick);
            // 
            // m_ok
            // 
            this.m_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_ok.Location = new System.Drawing.Point(98, 5);
            this.m_ok.Name = "m_ok";
            this.m_ok.Size = new System.Drawing.Size(75, 23);
            this.m_ok.TabIndex = 4;
            this.m_ok.Text = "&OK";
            this.m_ok.UseVisualStyleBackColor = true;
            this.m_ok.Click += new System.EventHandler(this.OnOkClick);
            // 
            // m_layoutPanel
            // 
            this.m_layoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom));
            this.m_layoutPanel.Controls.Add(this.m_no);
            this.m_layoutPanel.Controls.Add(this.m_ok);
            this.m_layoutPanel.Controls.Add(this.m_yes);
            this.m_layoutPanel.Location = new System.Drawing.Point(241, 257);
            this.m_layoutPanel.Name = "m_layoutPanel";
            this.m_layoutPanel.Size = new System.Drawing.Size(271, 36);
            this.m_layoutPanel.TabIndex = 5;
            // 
            // InformationDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 295);
            this.Controls.Add(this.m_layoutPanel);
            this.Controls.Add(this.m_list);
            this.Controls.Add(this.m_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InformationDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InformationDialog";
            this.m_layoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_label;
        private System.Windows.Forms.ListBox m_list;
        private System.Windows.Forms.Button m_yes;
        private System.Windows.Forms.Button m_no;
        private System.Windows.Forms.Button m_ok;
        private System.Windows.Forms.Panel m_layoutPanel;
    }
}

namespace CommonActionEditor
{
    partial class CommonActionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonActionForm));
            this.closeBtn = new System.Windows.Forms.Button();
            this.saveBtn = new System.Windows.Forms.Button();
            this.FormMainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadNewActionFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownBtn = new System.Windows.Forms.Button();
            this.moveUpBtn = new System.Windows.Forms.Button();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.srcListType = new System.Windows.Forms.ComboBox();
            this.dstListType = new System.Windows.Forms.ComboBox();
            this.addEventFromLbt = new System.Windows.Forms.Label();
            this.selectListToEditLbt = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.synchronizeListsButton = new System.Windows.Forms.Button();
            this.newCustomActionButton = new System.Windows.Forms.Button();
            this.routeLabel = new System.Windows.Forms.Label();
            this.removeCustomActionButton = new System.Windows.Forms.Button();
            this.selectRouteCombo = new System.Windows.Forms.ComboBox();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.restoreBtn = new System.Windows.Forms.Button();
            this.newGroupBtn = new System.Windows.Forms.Button();
            this.removeBtn = new System.Windows.Forms.Button();
            this.addBtn = new System.Windows.Forms.Button();
            this.dstList = new System.Windows.Forms.ListBox();
            this.srcList = new System.Windows.Forms.ListBox();
            this.fileWatcher = new System.IO.FileSystemWatcher();
            this.SelectRouteMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.FormMainMenuStrip.SuspendLayout();
            this.TopPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fileWatcher)).BeginInit();
            this.SuspendLayout();
            // 
            // closeBtn
            // 
            resources.ApplyResources(this.closeBtn, "closeBtn");
            this.closeBtn.BackColor = System.Drawing.SystemColors.Control;
            this.closeBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeBtn.Name = "closeBtn";
            this.closeBtn.UseCompatibleTextRendering = true;
            this.closeBtn.UseVisualStyleBackColor = false;
            this.closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // saveBtn
            // 
            resources.ApplyResources(this.saveBtn, "saveBtn");
            this.saveBtn.BackColor = System.Drawing.SystemColors.Control;
            this.saveBtn.Name = "saveBtn";
            this.saveBtn.UseCompatibleTextRendering = true;
            this.saveBtn.UseVisualStyleBackColor = false;
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // FormMainMenuStrip
            // 
            this.FormMainMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormMainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.FormMainMenuStrip, "FormMainMenuStrip");
            this.FormMainMenuStrip.Name = "FormMainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadNewActionFileToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.quitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownClosed += new System.EventHandler(this.fileToolStripMenuItem_DropDownClosed);
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // loadNewActionFileToolStripMenuItem
            // 
            this.loadNewActionFileToolStripMenuItem.Name = "loadNewActionFileToolStripMenuItem";
            resources.ApplyResources(this.loadNewActionFileToolStripMenuItem, "loadNewActionFileToolStripMenuItem");
            this.loadNewActionFileToolStripMenuItem.Click += new System.EventHandler(this.loadNewActionFileToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveBtn_Click);
            // 
            // quitToolStripMenuItem
            // 
            this.quitToolStripMenuItem.Name = "quitToolStripMenuItem";
            resources.ApplyResources(this.quitToolStripMenuItem, "quitToolStripMenuItem");
            this.quitToolStripMenuItem.Click += new System.EventHandler(this.closeBtn_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem1,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownClosed += new System.EventHandler(this.helpToolStripMenuItem_DropDownClosed);
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            // 
            // helpToolStripMenuItem1
            // 
            this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
            this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // moveDownBtn
            // 
            this.moveDownBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.moveDownBtn, "moveDownBtn");
            this.moveDownBtn.Name = "moveDownBtn";
            this.moveDownBtn.UseCompatibleTextRendering = true;
            this.moveDownBtn.UseVisualStyleBackColor = false;
            this.moveDownBtn.Click += new System.EventHandler(this.moveDownBtn_Click);
            // 
            // moveUpBtn
            // 
            this.moveUpBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.moveUpBtn, "moveUpBtn");
            this.moveUpBtn.Name = "moveUpBtn";
            this.moveUpBtn.UseCompatibleTextRendering = true;
            this.moveUpBtn.UseVisualStyleBackColor = false;
            this.moveUpBtn.Click += new System.EventHandler(this.moveUpBtn_Click);
            // 
            // TopPanel
            // 
            this.TopPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.TopPanel.Controls.Add(this.srcListType);
            this.TopPanel.Controls.Add(this.dstListType);
            this.TopPanel.Controls.Add(this.addEventFromLbt);
            this.TopPanel.Controls.Add(this.selectListToEditLbt);
            resources.ApplyResources(this.TopPanel, "TopPanel");
            this.TopPanel.Name = "TopPanel";
            // 
            // srcListType
            // 
            this.srcListType.BackColor = System.Drawing.SystemColors.Control;
            this.srcListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.srcListType.DropDownWidth = 400;
            this.srcListType.FormattingEnabled = true;
            resources.ApplyResources(this.srcListType, "srcListType");
            this.srcListType.Name = "srcListType";
            this.srcListType.SelectedIndexChanged += new System.EventHandler(this.fromListType_SelectedValueChanged);
            // 
            // dstListType
            // 
            this.dstListType.BackColor = System.Drawing.SystemColors.Control;
            this.dstListType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dstListType.DropDownWidth = 400;
            this.dstListType.FormattingEnabled = true;
            resources.ApplyResources(this.dstListType, "dstListType");
            this.dstListType.Name = "dstListType";
            this.dstListType.SelectedIndexChanged += new System.EventHandler(this.dstListType_SelectedValueChanged);
            // 
            // addEventFromLbt
            // 
            resources.ApplyResources(this.addEventFromLbt, "addEventFromLbt");
            this.addEventFromLbt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.addEventFromLbt.ForeColor = System.Drawing.Color.White;
            this.addEventFromLbt.Name = "addEventFromLbt";
            // 
            // selectListToEditLbt
            // 
            resources.ApplyResources(this.selectListToEditLbt, "selectListToEditLbt");
            this.selectListToEditLbt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.selectListToEditLbt.ForeColor = System.Drawing.Color.White;
            this.selectListToEditLbt.Name = "selectListToEditLbt";
            // 
            // BottomPanel
            // 
            this.BottomPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.BottomPanel.Controls.Add(this.synchronizeListsButton);
            this.BottomPanel.Controls.Add(this.newCustomActionButton);
            this.BottomPanel.Controls.Add(this.moveUpBtn);
            this.BottomPanel.Controls.Add(this.closeBtn);
            this.BottomPanel.Controls.Add(this.moveDownBtn);
            this.BottomPanel.Controls.Add(this.saveBtn);
            this.BottomPanel.Controls.Add(this.routeLabel);
            this.BottomPanel.Controls.Add(this.removeCustomActionButton);
            this.BottomPanel.Controls.Add(this.selectRouteCombo);
            resources.ApplyResources(this.BottomPanel, "BottomPanel");
            this.BottomPanel.Name = "BottomPanel";
            // 
            // synchronizeListsButton
            // 
            this.synchronizeListsButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.synchronizeListsButton, "synchronizeListsButton");
            this.synchronizeListsButton.Name = "synchronizeListsButton";
            this.synchronizeListsButton.UseVisualStyleBackColor = false;
            this.synchronizeListsButton.Click += new System.EventHandler(this.synchronizeListsButton_Click);
            // 
            // newCustomActionButton
            // 
            this.newCustomActionButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.newCustomActionButton, "newCustomActionButton");
            this.newCustomActionButton.Name = "newCustomActionButton";
            this.newCustomActionButton.UseCompatibleTextRendering = true;
            this.newCustomActionButton.UseVisualStyleBackColor = false;
            this.newCustomActionButton.Click += new System.EventHandler(this.newCustomActionButton_Click);
            // 
            // routeLabel
            // 
            this.routeLabel.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.routeLabel, "routeLabel");
            this.routeLabel.Name = "routeLabel";
            // 
            // removeCustomActionButton
            // 
            this.removeCustomActionButton.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.removeCustomActionButton, "removeCustomActionButton");
            this.removeCustomActionButton.Name = "removeCustomActionButton";
            this.removeCustomActionButton.UseCompatibleTextRendering = true;
            this.removeCustomActionButton.UseVisualStyleBackColor = false;
            this.removeCustomActionButton.Click += new System.EventHandler(this.removeCustomActionButton_Click);
            // 
            // selectRouteCombo
            // 
            this.selectRouteCombo.BackColor = System.Drawing.SystemColors.Control;
            this.selectRouteCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.selectRouteCombo.FormattingEnabled = true;
            resources.ApplyResources(this.selectRouteCombo, "selectRouteCombo");
            this.selectRouteCombo.Name = "selectRouteCombo";
            // 
            // MainPanel
            // 
            this.MainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.MainPanel.Controls.Add(this.restoreBtn);
            this.MainPanel.Controls.Add(this.newGroupBtn);
            this.MainPanel.Controls.Add(this.removeBtn);
            this.MainPanel.Controls.Add(this.addBtn);
            this.MainPanel.Controls.Add(this.dstList);
            this.MainPanel.Controls.Add(this.srcList);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            this.MainPanel.Name = "MainPanel";
            // 
            // restoreBtn
            // 
            this.restoreBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.restoreBtn, "restoreBtn");
            this.restoreBtn.Name = "restoreBtn";
            this.restoreBtn.UseCompatibleTextRendering = true;
            this.restoreBtn.UseVisualStyleBackColor = false;
            this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
            // 
            // newGroupBtn
            // 
            this.newGroupBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.newGroupBtn, "newGroupBtn");
            this.newGroupBtn.Name = "newGroupBtn";
            this.newGroupBtn.UseCompatibleTextRendering = true;
            this.newGroupBtn.UseVisualStyleBackColor = false;
            this.newGroupBtn.Click += new System.EventHandler(this.newGroupBtn_Click);
            // 
            // removeBtn
            // 
            this.removeBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.removeBtn, "removeBtn");
            this.removeBtn.Name = "removeBtn";
            this.removeBtn.UseCompatibleTextRendering = true;
            this.removeBtn.UseVisualStyleBackColor = false;
            this.removeBtn.Click += new System.EventHandler(this.removeBtn_Click);
            // 
            // addBtn
            // 
            this.addBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.addBtn, "addBtn");
            this.addBtn.Name = "addBtn";
            this.addBtn.UseCompatibleTextRendering = true;
            this.addBtn.UseVisualStyleBackColor = false;
            this.addBtn.Click += new System.EventHandler(this.addBtn_Click);
            // 
            // dstList
            // 
            this.dstList.AllowDrop = true;
            resources.ApplyResources(this.dstList, "dstList");
            this.dstList.FormattingEnabled = true;
            this.dstList.Name = "dstList";
            this.dstList.SelectedIndexChanged += new System.EventHandler(this.dstList_SelectedIndexChanged);
            this.dstList.DragDrop += new System.Windows.Forms.DragEventHandler(this.dstList_DragDrop);
            this.dstList.DragOver += new System.Windows.Forms.DragEventHandler(this.toList_DragOver);
            this.dstList.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.toList_QueryContinueDrag);
            this.dstList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toList_MouseDown);
            this.dstList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.toList_MouseMove);
            this.dstList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toList_MouseUp);
            // 
            // srcList
            // 
            this.srcList.AllowDrop = true;
            resources.ApplyResources(this.srcList, "srcList");
            this.srcList.FormattingEnabled = true;
            this.srcList.Name = "srcList";
            this.srcList.SelectedIndexChanged += new System.EventHandler(this.srcList_SelectedIndexChanged);
            this.srcList.DragDrop += new System.Windows.Forms.DragEventHandler(this.fromList_DragDrop);
            this.srcList.DragOver += new System.Windows.Forms.DragEventHandler(this.fromList_DragOver);
            this.srcList.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.fromList_QueryContinueDrag);
            this.srcList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fromList_MouseDown);
            this.srcList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fromList_MouseMove);
            this.srcList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.fromList_MouseUp);
            // 
            // fileWatcher
            // 
            this.fileWatcher.EnableRaisingEvents = true;
            this.fileWatcher.NotifyFilter = System.IO.NotifyFilters.LastWrite;
            this.fileWatcher.SynchronizingObject = this;
            this.fileWatcher.Changed += new System.IO.FileSystemEventHandler(this.fileWatcher_Changed);
            // 
            // SelectRouteMenu
            // 
            this.SelectRouteMenu.Name = "SelectRouteMenu";
            resources.ApplyResources(this.SelectRouteMenu, "SelectRouteMenu");
            this.SelectRouteMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SelectRouteMenu_ItemClicked);
            // 
            // CommonActionForm
            // 
            this.AcceptButton = this.saveBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeBtn;
            this.Controls.Add(this.MainPanel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.TopPanel);

            this.Controls.Add(this.FormMainMenuStrip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommonActionForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommonActionForm_FormClosing);
            this.Load += new System.EventHandler(this.EditCommonActionList_Load);
            this.VisibleChanged += new System.EventHandler(this.EditCommonActionList_VisibleChanged);
            this.FormMainMenuStrip.ResumeLayout(false);
            this.FormMainMenuStrip.PerformLayout();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.BottomPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fileWatcher)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button closeBtn;
        private System.Windows.Forms.Button saveBtn;

        private System.Windows.Forms.MenuStrip FormMainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadNewActionFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
        private System.Windows.Forms.Button moveDownBtn;
        private System.Windows.Forms.Button moveUpBtn;
        private System.Windows.Forms.ComboBox srcListType;
        private System.Windows.Forms.Label addEventFromLbt;
        private System.Windows.Forms.Label selectListToEditLbt;
        private System.Windows.Forms.ComboBox dstListType;
        private System.Windows.Forms.Button newCustomActionButton;
        private System.Windows.Forms.Label routeLabel;
        private System.Windows.Forms.Button removeCustomActionButton;
        private System.Windows.Forms.ComboBox selectRouteCombo;
        private System.Windows.Forms.Button restoreBtn;
        private System.Windows.Forms.Button newGroupBtn;
        private System.Windows.Forms.Button removeBtn;
        private System.Windows.Forms.Button addBtn;
        private System.Windows.Forms.ListBox dstList;
        private System.Windows.Forms.ListBox srcList;
        private System.IO.FileSystemWatcher fileWatcher; 

        private System.Windows.Forms.Panel MainPanel;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip SelectRouteMenu;
        private System.Windows.Forms.Button synchronizeListsButton;
        private System.Windows.Forms.ToolTip toolTip1;

    }
}

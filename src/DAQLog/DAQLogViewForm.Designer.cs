namespace DAQLog
{
    partial class DAQLogViewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAQLogViewForm));
            this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.DirectoryDetailSplit = new System.Windows.Forms.SplitContainer();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deploySettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locateOnDiskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutDAQLoggerViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.newConfigToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteItemToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addDeviceStorageToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.addConfigStoreToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.addDataStoreToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.removeLocationToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.convertToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.deployToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.refreshLocationButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.locateToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.exportWorker = new System.ComponentModel.BackgroundWorker();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.DirectoryDetailSplit.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer
            // 
            // 
            // toolStripContainer.ContentPanel
            // 
            this.toolStripContainer.ContentPanel.Controls.Add(this.DirectoryDetailSplit);
            this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(833, 453);
            this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer.Name = "toolStripContainer";
            this.toolStripContainer.Size = new System.Drawing.Size(833, 508);
            this.toolStripContainer.TabIndex = 1;
            this.toolStripContainer.Text = "toolStripContainer1";
            // 
            // toolStripContainer.TopToolStripPanel
            // 
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.mainMenuStrip);
            this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // DirectoryDetailSplit
            // 
            this.DirectoryDetailSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DirectoryDetailSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.DirectoryDetailSplit.Location = new System.Drawing.Point(0, 0);
            this.DirectoryDetailSplit.Name = "DirectoryDetailSplit";
            this.DirectoryDetailSplit.Size = new System.Drawing.Size(833, 453);
            this.DirectoryDetailSplit.SplitterDistance = 200;
            this.DirectoryDetailSplit.TabIndex = 1;
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(833, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.deploySettingsToolStripMenuItem,
            this.locateOnDiskToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Visible = false;
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            this.saveAsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.S)));
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.saveAsToolStripMenuItem.Text = "Save Copy As...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Enabled = false;
            this.exportToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.exportToolStripMenuItem.Text = "Convert Data";
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // deploySettingsToolStripMenuItem
            // 
            this.deploySettingsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("deploySettingsToolStripMenuItem.Image")));
            this.deploySettingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deploySettingsToolStripMenuItem.Name = "deploySettingsToolStripMenuItem";
            this.deploySettingsToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.deploySettingsToolStripMenuItem.Text = "Deploy Settings";
            this.deploySettingsToolStripMenuItem.Click += new System.EventHandler(this.deployToolStripButton_Click);
            // 
            // locateOnDiskToolStripMenuItem
            // 
            this.locateOnDiskToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("locateOnDiskToolStripMenuItem.Image")));
            this.locateOnDiskToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.locateOnDiskToolStripMenuItem.Name = "locateOnDiskToolStripMenuItem";
            this.locateOnDiskToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.locateOnDiskToolStripMenuItem.Text = "Locate on Disk";
            this.locateOnDiskToolStripMenuItem.Click += new System.EventHandler(this.locateToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(214, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpTopicsToolStripMenuItem,
            this.toolStripSeparator2,
            this.aboutDAQLoggerViewToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // helpTopicsToolStripMenuItem
            // 
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            this.helpTopicsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.helpTopicsToolStripMenuItem.Text = "Help Topics";
            this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(152, 6);
            // 
            // aboutDAQLoggerViewToolStripMenuItem
            // 
            this.aboutDAQLoggerViewToolStripMenuItem.Name = "aboutDAQLoggerViewToolStripMenuItem";
            this.aboutDAQLoggerViewToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.aboutDAQLoggerViewToolStripMenuItem.Text = "About DAQLog";
            this.aboutDAQLoggerViewToolStripMenuItem.Click += new System.EventHandler(this.aboutDAQLoggerViewToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newConfigToolStripButton,
            this.toolStripSeparator6,
            this.deleteItemToolStripButton,
            this.toolStripSeparator3,
            this.addDeviceStorageToolStripButton,
            this.addConfigStoreToolStripButton,
            this.addDataStoreToolStripButton,
            this.toolStripSeparator5,
            this.removeLocationToolStripButton,
            this.toolStripSeparator7,
            this.saveToolStripButton,
            this.convertToolStripButton,
            this.deployToolStripButton,
            this.toolStripSeparator4,
            this.refreshLocationButton,
            this.toolStripSeparator8,
            this.locateToolStripButton});
            this.toolStrip1.Location = new System.Drawing.Point(3, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(387, 31);
            this.toolStrip1.TabIndex = 1;
            // 
            // newConfigToolStripButton
            // 
            this.newConfigToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.newConfigToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("newConfigToolStripButton.Image")));
            this.newConfigToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.newConfigToolStripButton.Name = "newConfigToolStripButton";
            this.newConfigToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.newConfigToolStripButton.Text = "New Settings File (Ctrl+N)";
            this.newConfigToolStripButton.Click += new System.EventHandler(this.newConfigToolStripButton_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 31);
            // 
            // deleteItemToolStripButton
            // 
            this.deleteItemToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deleteItemToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deleteItemToolStripButton.Image")));
            this.deleteItemToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.deleteItemToolStripButton.Name = "deleteItemToolStripButton";
            this.deleteItemToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.deleteItemToolStripButton.Text = "Delete";
            this.deleteItemToolStripButton.Click += new System.EventHandler(this.deleteItemToolStripButton_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // addDeviceStorageToolStripButton
            // 
            this.addDeviceStorageToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addDeviceStorageToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("addDeviceStorageToolStripButton.Image")));
            this.addDeviceStorageToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addDeviceStorageToolStripButton.Name = "addDeviceStorageToolStripButton";
            this.addDeviceStorageToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.addDeviceStorageToolStripButton.Text = "Add SD Drive";
            this.addDeviceStorageToolStripButton.Click += new System.EventHandler(this.addDeviceStoreToolStripMenuItem_Click);
            // 
            // addConfigStoreToolStripButton
            // 
            this.addConfigStoreToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addConfigStoreToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("addConfigStoreToolStripButton.Image")));
            this.addConfigStoreToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addConfigStoreToolStripButton.Name = "addConfigStoreToolStripButton";
            this.addConfigStoreToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.addConfigStoreToolStripButton.Text = "Add Settings Folder";
            this.addConfigStoreToolStripButton.Click += new System.EventHandler(this.addConfigStoreToolStripMenuItem_Click);
            // 
            // addDataStoreToolStripButton
            // 
            this.addDataStoreToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addDataStoreToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("addDataStoreToolStripButton.Image")));
            this.addDataStoreToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addDataStoreToolStripButton.Name = "addDataStoreToolStripButton";
            this.addDataStoreToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.addDataStoreToolStripButton.Text = "Add Data Folder";
            this.addDataStoreToolStripButton.Click += new System.EventHandler(this.addDataStoreToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 31);
            // 
            // removeLocationToolStripButton
            // 
            this.removeLocationToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeLocationToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("removeLocationToolStripButton.Image")));
            this.removeLocationToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeLocationToolStripButton.Name = "removeLocationToolStripButton";
            this.removeLocationToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.removeLocationToolStripButton.Text = "Remove Location";
            this.removeLocationToolStripButton.Click += new System.EventHandler(this.removeLocationToolStripButton_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 31);
            // 
            // saveToolStripButton
            // 
            this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripButton.Image")));
            this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripButton.Name = "saveToolStripButton";
            this.saveToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.saveToolStripButton.Text = "Save";
            this.saveToolStripButton.ToolTipText = "Save (Ctrl+S)";
            this.saveToolStripButton.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // convertToolStripButton
            // 
            this.convertToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.convertToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("convertToolStripButton.Image")));
            this.convertToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.convertToolStripButton.Name = "convertToolStripButton";
            this.convertToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.convertToolStripButton.Text = "Convert Data File";
            this.convertToolStripButton.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // deployToolStripButton
            // 
            this.deployToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.deployToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("deployToolStripButton.Image")));
            this.deployToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deployToolStripButton.Name = "deployToolStripButton";
            this.deployToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.deployToolStripButton.Text = "Deploy Settings File";
            this.deployToolStripButton.Click += new System.EventHandler(this.deployToolStripButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 31);
            // 
            // refreshLocationButton
            // 
            this.refreshLocationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshLocationButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshLocationButton.Image")));
            this.refreshLocationButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.refreshLocationButton.Name = "refreshLocationButton";
            this.refreshLocationButton.Size = new System.Drawing.Size(28, 28);
            this.refreshLocationButton.Text = "Refresh Location";
            this.refreshLocationButton.ToolTipText = "Refresh Location";
            this.refreshLocationButton.Click += new System.EventHandler(this.refreshLocationButton_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 31);
            // 
            // locateToolStripButton
            // 
            this.locateToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.locateToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("locateToolStripButton.Image")));
            this.locateToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.locateToolStripButton.Name = "locateToolStripButton";
            this.locateToolStripButton.Size = new System.Drawing.Size(28, 28);
            this.locateToolStripButton.Text = "Locate File on Drive";
            this.locateToolStripButton.Click += new System.EventHandler(this.locateToolStripButton_Click);
            // 
            // exportWorker
            // 
            this.exportWorker.WorkerReportsProgress = true;
            this.exportWorker.WorkerSupportsCancellation = true;
            this.exportWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.exportWorker_DoWork);
            this.exportWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.exportWorker_Completed);
            this.exportWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.exportWorker_ProgressChanged);
            // 
            // DAQLogViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(833, 508);
            this.Controls.Add(this.toolStripContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "DAQLogViewForm";
            this.Text = "DAQLog";
            this.Load += new System.EventHandler(this.DAQLogViewForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DAQLogViewForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DAQLogViewForm_KeyDown);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer.TopToolStripPanel.PerformLayout();
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.DirectoryDetailSplit.ResumeLayout(false);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.UserControl splashScreen;
        private System.Windows.Forms.UserControl details;

        private LocationsExplorer explorer;
        private ProgressDialog exportProgress;
        private System.ComponentModel.BackgroundWorker exportWorker;

        private System.Windows.Forms.SplitContainer DirectoryDetailSplit;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locateOnDiskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutDAQLoggerViewToolStripMenuItem;
        private System.Windows.Forms.ToolStripContainer toolStripContainer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton newConfigToolStripButton;
        private System.Windows.Forms.ToolStripButton deleteItemToolStripButton;
        private System.Windows.Forms.ToolStripButton addDeviceStorageToolStripButton;
        private System.Windows.Forms.ToolStripButton addConfigStoreToolStripButton;
        private System.Windows.Forms.ToolStripButton addDataStoreToolStripButton;
        private System.Windows.Forms.ToolStripButton removeLocationToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripButton convertToolStripButton;
        private System.Windows.Forms.ToolStripButton deployToolStripButton;
        private System.Windows.Forms.ToolStripButton locateToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem deploySettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton refreshLocationButton;


    }
}

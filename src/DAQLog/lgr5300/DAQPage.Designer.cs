namespace DAQLog.lgr5300 {
    partial class DAQPage {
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_mctPanel != null)
                {
                    _mctPanel.Dispose();
                }
                if (_digPatternPanel != null)
                {
                    _digPatternPanel.Dispose();
                }
                _analogTrigPanel.Dispose();
                _digTrigPanel.Dispose();
                _daq.Dispose();
                _trigTypeBS.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.scanGroupBox = new System.Windows.Forms.GroupBox();
			this.radioRisingEdgeExtClk = new System.Windows.Forms.RadioButton();
			this.radioFallingEdgeExtClk = new System.Windows.Forms.RadioButton();
			this.lblExtClockPolarity = new System.Windows.Forms.Label();
			this.timeStampComboBox = new System.Windows.Forms.ComboBox();
			this.chkTimeStamp = new System.Windows.Forms.CheckBox();
			this.outPacerCheckBox = new System.Windows.Forms.CheckBox();
			this.scanGrid = new System.Windows.Forms.DataGridView();
			this.colDuration = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colPacing = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.trigGroupBox = new System.Windows.Forms.GroupBox();
			this.trigSplit = new System.Windows.Forms.SplitContainer();
			this.trigTypeCombo = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.daqSplit = new System.Windows.Forms.SplitContainer();
			this.scanGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scanGrid)).BeginInit();
			this.trigGroupBox.SuspendLayout();
			this.trigSplit.Panel1.SuspendLayout();
			this.trigSplit.SuspendLayout();
			this.daqSplit.Panel1.SuspendLayout();
			this.daqSplit.Panel2.SuspendLayout();
			this.daqSplit.SuspendLayout();
			this.SuspendLayout();
			// 
			// scanGroupBox
			// 
			this.scanGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.scanGroupBox.Controls.Add(this.radioRisingEdgeExtClk);
			this.scanGroupBox.Controls.Add(this.radioFallingEdgeExtClk);
			this.scanGroupBox.Controls.Add(this.lblExtClockPolarity);
			this.scanGroupBox.Controls.Add(this.timeStampComboBox);
			this.scanGroupBox.Controls.Add(this.chkTimeStamp);
			this.scanGroupBox.Controls.Add(this.outPacerCheckBox);
			this.scanGroupBox.Controls.Add(this.scanGrid);
			this.scanGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scanGroupBox.Location = new System.Drawing.Point(0, 0);
			this.scanGroupBox.Name = "scanGroupBox";
			this.scanGroupBox.Padding = new System.Windows.Forms.Padding(5);
			this.scanGroupBox.Size = new System.Drawing.Size(560, 180);
			this.scanGroupBox.TabIndex = 0;
			this.scanGroupBox.TabStop = false;
			this.scanGroupBox.Text = "Scanning";
			// 
			// radioRisingEdgeExtClk
			// 
			this.radioRisingEdgeExtClk.AutoSize = true;
			this.radioRisingEdgeExtClk.Location = new System.Drawing.Point(401, 117);
			this.radioRisingEdgeExtClk.Name = "radioRisingEdgeExtClk";
			this.radioRisingEdgeExtClk.Size = new System.Drawing.Size(54, 17);
			this.radioRisingEdgeExtClk.TabIndex = 6;
			this.radioRisingEdgeExtClk.TabStop = true;
			this.radioRisingEdgeExtClk.Text = "Rising";
			this.radioRisingEdgeExtClk.UseVisualStyleBackColor = true;
			// 
			// radioFallingEdgeExtClk
			// 
			this.radioFallingEdgeExtClk.AutoSize = true;
			this.radioFallingEdgeExtClk.Location = new System.Drawing.Point(330, 117);
			this.radioFallingEdgeExtClk.Name = "radioFallingEdgeExtClk";
			this.radioFallingEdgeExtClk.Size = new System.Drawing.Size(55, 17);
			this.radioFallingEdgeExtClk.TabIndex = 5;
			this.radioFallingEdgeExtClk.TabStop = true;
			this.radioFallingEdgeExtClk.Text = "Falling";
			this.radioFallingEdgeExtClk.UseVisualStyleBackColor = true;
			// 
			// lblExtClockPolarity
			// 
			this.lblExtClockPolarity.AutoSize = true;
			this.lblExtClockPolarity.Location = new System.Drawing.Point(218, 119);
			this.lblExtClockPolarity.Name = "lblExtClockPolarity";
			this.lblExtClockPolarity.Size = new System.Drawing.Size(106, 13);
			this.lblExtClockPolarity.TabIndex = 4;
			this.lblExtClockPolarity.Text = "External Clock Edge:";
			this.lblExtClockPolarity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// timeStampComboBox
			// 
			this.timeStampComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.timeStampComboBox.FormattingEnabled = true;
			this.timeStampComboBox.Location = new System.Drawing.Point(166, 138);
			this.timeStampComboBox.Name = "timeStampComboBox";
			this.timeStampComboBox.Size = new System.Drawing.Size(289, 21);
			this.timeStampComboBox.TabIndex = 3;
			// 
			// chkTimeStamp
			// 
			this.chkTimeStamp.AutoSize = true;
			this.chkTimeStamp.Location = new System.Drawing.Point(35, 138);
			this.chkTimeStamp.Name = "chkTimeStamp";
			this.chkTimeStamp.Size = new System.Drawing.Size(125, 17);
			this.chkTimeStamp.TabIndex = 2;
			this.chkTimeStamp.Text = "Include Time-Stamps";
			this.chkTimeStamp.UseVisualStyleBackColor = true;
			// 
			// outPacerCheckBox
			// 
			this.outPacerCheckBox.AutoSize = true;
			this.outPacerCheckBox.Location = new System.Drawing.Point(35, 115);
			this.outPacerCheckBox.Name = "outPacerCheckBox";
			this.outPacerCheckBox.Size = new System.Drawing.Size(127, 17);
			this.outPacerCheckBox.TabIndex = 1;
			this.outPacerCheckBox.Text = "Output Internal Pacer";
			this.outPacerCheckBox.UseVisualStyleBackColor = true;
			this.outPacerCheckBox.CheckedChanged += new System.EventHandler(this.outPacerCheckBox_CheckedChanged);
			// 
			// scanGrid
			// 
			this.scanGrid.AllowUserToAddRows = false;
			this.scanGrid.AllowUserToDeleteRows = false;
			this.scanGrid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.SystemColors.Menu;
			this.scanGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.scanGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.scanGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDuration,
            this.colPacing});
			this.scanGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.scanGrid.Location = new System.Drawing.Point(35, 21);
			this.scanGrid.MinimumSize = new System.Drawing.Size(200, 88);
			this.scanGrid.MultiSelect = false;
			this.scanGrid.Name = "scanGrid";
			this.scanGrid.RowHeadersWidth = 120;
			this.scanGrid.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
			this.scanGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.scanGrid.ShowEditingIcon = false;
			this.scanGrid.Size = new System.Drawing.Size(420, 90);
			this.scanGrid.TabIndex = 0;
			this.scanGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.scanGrid_CellValueChanged);
			this.scanGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.scanGrid_CellFormatting);
			this.scanGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.scanGrid_CellValidating);
			this.scanGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.scanGrid_CellEndEdit);
			this.scanGrid.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.scanGrid_EditingControlShowing);
			this.scanGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.scanGrid_DataError);
			// 
			// colDuration
			// 
			this.colDuration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDuration.HeaderText = "Scan Duration";
			this.colDuration.Name = "colDuration";
			this.colDuration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colPacing
			// 
			this.colPacing.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colPacing.HeaderText = "Scan Timing";
			this.colPacing.Name = "colPacing";
			this.colPacing.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// trigGroupBox
			// 
			this.trigGroupBox.AutoSize = true;
			this.trigGroupBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.trigGroupBox.Controls.Add(this.trigSplit);
			this.trigGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trigGroupBox.Location = new System.Drawing.Point(0, 0);
			this.trigGroupBox.Name = "trigGroupBox";
			this.trigGroupBox.Size = new System.Drawing.Size(560, 253);
			this.trigGroupBox.TabIndex = 1;
			this.trigGroupBox.TabStop = false;
			this.trigGroupBox.Text = "Startup/Triggering";
			// 
			// trigSplit
			// 
			this.trigSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trigSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.trigSplit.IsSplitterFixed = true;
			this.trigSplit.Location = new System.Drawing.Point(3, 16);
			this.trigSplit.Name = "trigSplit";
			this.trigSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// trigSplit.Panel1
			// 
			this.trigSplit.Panel1.Controls.Add(this.trigTypeCombo);
			this.trigSplit.Panel1.Controls.Add(this.label1);
			// 
			// trigSplit.Panel2
			// 
			this.trigSplit.Panel2.AutoScroll = true;
			this.trigSplit.Size = new System.Drawing.Size(554, 234);
			this.trigSplit.SplitterDistance = 40;
			this.trigSplit.TabIndex = 0;
			// 
			// trigTypeCombo
			// 
			this.trigTypeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.trigTypeCombo.FormattingEnabled = true;
			this.trigTypeCombo.Location = new System.Drawing.Point(69, 10);
			this.trigTypeCombo.Name = "trigTypeCombo";
			this.trigTypeCombo.Size = new System.Drawing.Size(199, 21);
			this.trigTypeCombo.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 15);
			this.label1.TabIndex = 0;
			this.label1.Text = "Type:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// daqSplit
			// 
			this.daqSplit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.daqSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.daqSplit.IsSplitterFixed = true;
			this.daqSplit.Location = new System.Drawing.Point(5, 0);
			this.daqSplit.Name = "daqSplit";
			this.daqSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// daqSplit.Panel1
			// 
			this.daqSplit.Panel1.Controls.Add(this.scanGroupBox);
			this.daqSplit.Panel1MinSize = 180;
			// 
			// daqSplit.Panel2
			// 
			this.daqSplit.Panel2.Controls.Add(this.trigGroupBox);
			this.daqSplit.Size = new System.Drawing.Size(560, 437);
			this.daqSplit.SplitterDistance = 180;
			this.daqSplit.TabIndex = 2;
			// 
			// DAQPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.daqSplit);
			this.MinimumSize = new System.Drawing.Size(400, 200);
			this.Name = "DAQPage";
			this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.Size = new System.Drawing.Size(570, 437);
			this.Load += new System.EventHandler(this.DAQPage_Load);
			this.VisibleChanged += new System.EventHandler(this.DAQPage_VisibleChanged);
			this.scanGroupBox.ResumeLayout(false);
			this.scanGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scanGrid)).EndInit();
			this.trigGroupBox.ResumeLayout(false);
			this.trigSplit.Panel1.ResumeLayout(false);
			this.trigSplit.ResumeLayout(false);
			this.daqSplit.Panel1.ResumeLayout(false);
			this.daqSplit.Panel2.ResumeLayout(false);
			this.daqSplit.Panel2.PerformLayout();
			this.daqSplit.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer daqSplit;
        private System.Windows.Forms.GroupBox scanGroupBox;
        private System.Windows.Forms.DataGridView scanGrid;
        private System.Windows.Forms.SplitContainer trigSplit;
        private System.Windows.Forms.ComboBox trigTypeCombo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDuration;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPacing;
        private System.Windows.Forms.GroupBox trigGroupBox;
        private System.Windows.Forms.CheckBox outPacerCheckBox;
        private System.Windows.Forms.CheckBox chkTimeStamp;
        private System.Windows.Forms.ComboBox timeStampComboBox;
        private System.Windows.Forms.RadioButton radioRisingEdgeExtClk;
        private System.Windows.Forms.RadioButton radioFallingEdgeExtClk;
        private System.Windows.Forms.Label lblExtClockPolarity;
    }
}

/*
 * Displays a location adapter's name, type and path, and edits its file-storage options:
 * device-name and serial-number folders, the date-directory style, and the data and event base
 * names. Load copies the adapter's current values into the controls, attaches the change handlers,
 * and fills a preview. Each handler then writes its option straight back to the adapter and asks
 * the adapter's GetDestPath for new preview text. The preview always uses the same sample device
 * name, serial number and source paths, which are set in the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog
{
    /// <summary>
    /// Settings panel that edits a galsaren.LocationAdapter directly. Every option change is written
    /// to the adapter at once, and the output path preview is rebuilt from it.
    /// </summary>
    public class DataStoreView : UserControl
    {
        /// <summary>
        /// The adapter that every handler writes into. There is no separate save step, so a change
        /// is applied to it as soon as the control changes.
        /// </summary>
        private galsaren.LocationAdapter _la;

        /// <summary>
        /// These four sample values are only passed to GetDestPath for the preview, and nothing
        /// changes them after the constructor.
        /// </summary>
        private string evtPath;
        private string datPath;
        private string devName;
        private string sn;

        private System.Windows.Forms.Label lblDestEvt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblSourceEvt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox idGroupBox;
        private System.Windows.Forms.Label txtLocationPath;
        private System.Windows.Forms.Label txtLocationType;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.Label lbLocationType;
        private System.Windows.Forms.Label txtLocationName;
        private System.Windows.Forms.Label lblLocationName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupDateDir;
        private System.Windows.Forms.GroupBox groupStoreBy;
        private System.Windows.Forms.CheckBox chkIncludeSerialNo;
        private System.Windows.Forms.CheckBox chkIncludeDeviceName;
        private System.Windows.Forms.RadioButton radioDoNothing;
        private System.Windows.Forms.RadioButton radioSplitDateDir;
        private System.Windows.Forms.RadioButton radioHyphenate;
        private System.Windows.Forms.GroupBox groupBaseName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtEventBase;
        private System.Windows.Forms.TextBox txtDataBase;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblSerialNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblSourcePath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDestPath;
        private System.Windows.Forms.Label label9;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The adapter is not read until Load, so a null adapter is only noticed there, when
        /// _la.Name is read.
        /// </summary>
        public DataStoreView(galsaren.LocationAdapter la)
        {
            _la = la;
            InitializeComponent();
            devName = "OM-LGR-5329";
            sn = "123456789012";
            datPath = ".\\20100507\\log12345.dat";
            evtPath = ".\\20100507\\log12345.evt";
        }

        /// <summary>
        /// The components container also owns the ToolTip created in Load, so disposing it here
        /// releases that tooltip too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.idGroupBox = new System.Windows.Forms.GroupBox();
            this.txtLocationPath = new System.Windows.Forms.Label();
            this.txtLocationType = new System.Windows.Forms.Label();
            this.lblPath = new System.Windows.Forms.Label();
            this.lbLocationType = new System.Windows.Forms.Label();
            this.txtLocationName = new System.Windows.Forms.Label();
            this.lblLocationName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBaseName = new System.Windows.Forms.GroupBox();
            this.txtEventBase = new System.Windows.Forms.TextBox();
            this.txtDataBase = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupDateDir = new System.Windows.Forms.GroupBox();
            this.radioDoNothing = new System.Windows.Forms.RadioButton();
            this.radioSplitDateDir = new System.Windows.Forms.RadioButton();
            this.radioHyphenate = new System.Windows.Forms.RadioButton();
            this.groupStoreBy = new System.Windows.Forms.GroupBox();
            this.chkIncludeSerialNo = new System.Windows.Forms.CheckBox();
            this.chkIncludeDeviceName = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblSourceEvt = new System.Windows.Forms.Label();
            this.lblSourcePath = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblDestPath = new System.Windows.Forms.Label();
            this.lblDestEvt = new System.Windows.Forms.Label();
            this.lblSerialNo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.idGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBaseName.SuspendLayout();
            this.groupDateDir.SuspendLayout();
            this.groupStoreBy.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // idGroupBox
            // 
            this.idGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.idGroupBox.Controls.Add(this.txtLocationPath);
            this.idGroupBox.Controls.Add(this.txtLocationType);
            this.idGroupBox.Controls.Add(this.lblPath);
            this.idGroupBox.Controls.Add(this.lbLocationType);
            this.idGroupBox.Controls.Add(this.txtLocationName);
            this.idGroupBox.Controls.Add(this.lblLocationName);
            this.idGroupBox.Location = new System.Drawing.Point(18, 10);
            this.idGroupBox.Name = "idGroupBox";
            this.idGroupBox.Size = new System.Drawing.Size(494, 99);
            this.idGroupBox.TabIndex = 16;
            this.idGroupBox.TabStop = false;
            // 
            // txtLocationPath
            // 
            this.txtLocationPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLocationPath.Location = new System.Drawing.Point(84, 70);
            this.txtLocationPath.Name = "txtLocationPath";
            this.txtLocationPath.Size = new System.Drawing.Size(404, 15);
            this.txtLocationPath.TabIndex = 12;
            this.txtLocationPath.Text = "C:\\my\\file\\path";
            // 
            // txtLocationType
            // 
            this.txtLocationType.Location = new System.Drawing.Point(84, 43);
            this.txtLocationType.Name = "txtLocationType";
            this.txtLocationType.Size = new System.Drawing.Size(357, 15);
            this.txtLocationType.TabIndex = 12;
            this.txtLocationType.Text = "Logger Settings";
            this.txtLocationType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(49, 71);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(32, 13);
            this.lblPath.TabIndex = 9;
            this.lblPath.Text = "Path:";
            this.lblPath.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbLocationType
            // 
            this.lbLocationType.AutoSize = true;
            this.lbLocationType.Location = new System.Drawing.Point(47, 43);
            this.lbLocationType.Name = "lbLocationType";
            this.lbLocationType.Size = new System.Drawing.Size(34, 13);
            this.lbLocationType.TabIndex = 9;
            this.lbLocationType.Text = "Type:";
            this.lbLocationType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocationName
            // 
            this.txtLocationName.Location = new System.Drawing.Point(84, 15);
            this.txtLocationName.Name = "txtLocationName";
            this.txtLocationName.Size = new System.Drawing.Size(200, 16);
            this.txtLocationName.TabIndex = 12;
            this.txtLocationName.Text = "Configurations";
            this.txtLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLocationName
            // 
            this.lblLocationName.AutoSize = true;
            this.lblLocationName.Location = new System.Drawing.Point(30, 17);
            this.lblLocationName.Name = "lblLocationName";
            this.lblLocationName.Size = new System.Drawing.Size(51, 13);
            this.lblLocationName.TabIndex = 9;
            this.lblLocationName.Text = "Location:";
            this.lblLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.groupBaseName);
            this.groupBox1.Controls.Add(this.groupDateDir);
            this.groupBox1.Controls.Add(this.groupStoreBy);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(20, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(491, 283);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Data File Storage Options";
            // 
            // groupBaseName
            // 
            this.groupBaseName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBaseName.Controls.Add(this.txtEventBase);
            this.groupBaseName.Controls.Add(this.txtDataBase);
            this.groupBaseName.Controls.Add(this.label2);
            this.groupBaseName.Controls.Add(this.label1);
            this.groupBaseName.Location = new System.Drawing.Point(309, 17);
            this.groupBaseName.Name = "groupBaseName";
            this.groupBaseName.Size = new System.Drawing.Size(167, 82);
            this.groupBaseName.TabIndex = 3;
            this.groupBaseName.TabStop = false;
            this.groupBaseName.Text = "Base Name:";
            // 
            // txtEventBase
            // 
            this.txtEventBase.Location = new System.Drawing.Point(50, 44);
            this.txtEventBase.Name = "txtEventBase";
            this.txtEventBase.Size = new System.Drawing.Size(100, 20);
            this.txtEventBase.TabIndex = 3;
            this.txtEventBase.Text = "evt";
            // 
            // txtDataBase
            // 
            this.txtDataBase.Location = new System.Drawing.Point(50, 17);
            this.txtDataBase.Name = "txtDataBase";
            this.txtDataBase.Size = new System.Drawing.Size(100, 20);
            this.txtDataBase.TabIndex = 2;
            this.txtDataBase.Text = "log";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Data:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Event:";
            // 
            // groupDateDir
            // 
            this.groupDateDir.Controls.Add(this.radioDoNothing);
            this.groupDateDir.Controls.Add(this.radioSplitDateDir);
            this.groupDateDir.Controls.Add(this.radioHyphenate);
            this.groupDateDir.Location = new System.Drawing.Point(136, 17);
            this.groupDateDir.Name = "groupDateDir";
            this.groupDateDir.Size = new System.Drawing.Size(166, 82);
            this.groupDateDir.TabIndex = 2;
            this.groupDateDir.TabStop = false;
            this.groupDateDir.Text = "Date Directories:";
            // 
            // radioDoNothing
            // 
            this.radioDoNothing.AutoSize = true;
            this.radioDoNothing.Location = new System.Drawing.Point(5, 59);
            this.radioDoNothing.Name = "radioDoNothing";
            this.radioDoNothing.Size = new System.Drawing.Size(102, 17);
            this.radioDoNothing.TabIndex = 2;
            this.radioDoNothing.TabStop = true;
            this.radioDoNothing.Text = "Keep The Same";
            this.radioDoNothing.UseVisualStyleBackColor = true;
            // 
            // radioSplitDateDir
            // 
            this.radioSplitDateDir.AutoSize = true;
            this.radioSplitDateDir.Location = new System.Drawing.Point(5, 38);
            this.radioSplitDateDir.Name = "radioSplitDateDir";
            this.radioSplitDateDir.Size = new System.Drawing.Size(135, 17);
            this.radioSplitDateDir.TabIndex = 1;
            this.radioSplitDateDir.TabStop = true;
            this.radioSplitDateDir.Text = "Split into Subdirectories";
            this.radioSplitDateDir.UseVisualStyleBackColor = true;
            // 
            // radioHyphenate
            // 
            this.radioHyphenate.AutoSize = true;
            this.radioHyphenate.Location = new System.Drawing.Point(5, 17);
            this.radioHyphenate.Name = "radioHyphenate";
            this.radioHyphenate.Size = new System.Drawing.Size(124, 17);
            this.radioHyphenate.TabIndex = 0;
            this.radioHyphenate.TabStop = true;
            this.radioHyphenate.Text = "Separate Date Fields";
            this.radioHyphenate.UseVisualStyleBackColor = true;
            // 
            // groupStoreBy
            // 
            this.groupStoreBy.Controls.Add(this.chkIncludeSerialNo);
            this.groupStoreBy.Controls.Add(this.chkIncludeDeviceName);
            this.groupStoreBy.Location = new System.Drawing.Point(14, 17);
            this.groupStoreBy.Name = "groupStoreBy";
            this.groupStoreBy.Size = new System.Drawing.Size(116, 82);
            this.groupStoreBy.TabIndex = 1;
            this.groupStoreBy.TabStop = false;
            this.groupStoreBy.Text = "Store By:";
            // 
            // chkIncludeSerialNo
            // 
            this.chkIncludeSerialNo.AutoSize = true;
            this.chkIncludeSerialNo.Location = new System.Drawing.Point(13, 42);
            this.chkIncludeSerialNo.Name = "chkIncludeSerialNo";
            this.chkIncludeSerialNo.Size = new System.Drawing.Size(72, 17);
            this.chkIncludeSerialNo.TabIndex = 1;
            this.chkIncludeSerialNo.Text = "Serial No.";
            this.chkIncludeSerialNo.UseVisualStyleBackColor = true;
            // 
            // chkIncludeDeviceName
            // 
            this.chkIncludeDeviceName.AutoSize = true;
            this.chkIncludeDeviceName.Location = new System.Drawing.Point(13, 18);
            this.chkIncludeDeviceName.Name = "chkIncludeDeviceName";
            this.chkIncludeDeviceName.Size = new System.Drawing.Size(91, 17);
            this.chkIncludeDeviceName.TabIndex = 0;
            this.chkIncludeDeviceName.Text = "Device Name";
            this.chkIncludeDeviceName.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.lblSerialNo);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.lblDeviceName);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(15, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(461, 163);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Example";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblSourceEvt);
            this.groupBox4.Controls.Add(this.lblSourcePath);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Location = new System.Drawing.Point(11, 36);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(442, 58);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Source Files";
            // 
            // lblSourceEvt
            // 
            this.lblSourceEvt.AutoSize = true;
            this.lblSourceEvt.Location = new System.Drawing.Point(77, 32);
            this.lblSourceEvt.Name = "lblSourceEvt";
            this.lblSourceEvt.Size = new System.Drawing.Size(130, 13);
            this.lblSourceEvt.TabIndex = 2;
            this.lblSourceEvt.Text = ".\\20100507\\log12345.dat";
            this.lblSourceEvt.Click += new System.EventHandler(this.label10_Click);
            // 
            // lblSourcePath
            // 
            this.lblSourcePath.AutoSize = true;
            this.lblSourcePath.Location = new System.Drawing.Point(77, 16);
            this.lblSourcePath.Name = "lblSourcePath";
            this.lblSourcePath.Size = new System.Drawing.Size(130, 13);
            this.lblSourcePath.TabIndex = 2;
            this.lblSourcePath.Text = ".\\20100507\\log12345.dat";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Event File:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Data File:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.lblDestPath);
            this.groupBox3.Controls.Add(this.lblDestEvt);
            this.groupBox3.Location = new System.Drawing.Point(12, 100);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(442, 56);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output Files";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Event File:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Data File:";
            // 
            // lblDestPath
            // 
            this.lblDestPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestPath.AutoEllipsis = true;
            this.lblDestPath.Location = new System.Drawing.Point(77, 14);
            this.lblDestPath.Name = "lblDestPath";
            this.lblDestPath.Size = new System.Drawing.Size(341, 15);
            this.lblDestPath.TabIndex = 8;
            this.lblDestPath.Text = "label10";
            // 
            // lblDestEvt
            // 
            this.lblDestEvt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDestEvt.AutoEllipsis = true;
            this.lblDestEvt.Location = new System.Drawing.Point(77, 33);
            this.lblDestEvt.Name = "lblDestEvt";
            this.lblDestEvt.Size = new System.Drawing.Size(344, 13);
            this.lblDestEvt.TabIndex = 8;
            this.lblDestEvt.Text = "label10";
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.AutoSize = true;
            this.lblSerialNo.Location = new System.Drawing.Point(222, 20);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(79, 13);
            this.lblSerialNo.TabIndex = 6;
            this.lblSerialNo.Text = "123456789012";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(160, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 5;
            this.label7.Text = "Serial No.:";
            // 
            // lblDeviceName
            // 
            this.lblDeviceName.AutoSize = true;
            this.lblDeviceName.Location = new System.Drawing.Point(60, 20);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblDeviceName.Size = new System.Drawing.Size(56, 13);
            this.lblDeviceName.TabIndex = 4;
            this.lblDeviceName.Text = "OM-LGR-5329";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(13, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Device:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 0;
            // 
            // DataStoreView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.idGroupBox);
            this.Name = "DataStoreView";
            this.Size = new System.Drawing.Size(527, 424);
            this.Load += new System.EventHandler(this.DataStoreView_Load);
            this.idGroupBox.ResumeLayout(false);
            this.idGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBaseName.ResumeLayout(false);
            this.groupBaseName.PerformLayout();
            this.groupDateDir.ResumeLayout(false);
            this.groupDateDir.PerformLayout();
            this.groupStoreBy.ResumeLayout(false);
            this.groupStoreBy.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Every control is filled from the adapter before any handler is attached. If the order
        /// were reversed, setting Checked and Text here would fire the handlers while the controls
        /// are only half set, and those partial states would be written back to the adapter.
        /// </summary>
        private void DataStoreView_Load(object sender, EventArgs e)
        {
            txtLocationName.Text = _la.Name;
            txtLocationType.Text = _la.TypeName;
            txtLocationPath.Text = _la.Path;
            lblDeviceName.Text = devName;
            lblSerialNo.Text = sn;

            lblSourcePath.Text = datPath;
            lblSourceEvt.Text = evtPath;

            chkIncludeDeviceName.Checked = _la.IncludeDeviceName;
            chkIncludeSerialNo.Checked = _la.IncludeSerialNo;

            // If both date flags are true, Split wins. If neither is true, Keep The Same is
            // selected.
            if (_la.SplitDateDirectory)
            {
                // The two other radios are cleared first, so only the chosen one ends up checked.
                radioHyphenate.Checked = false; radioDoNothing.Checked = false;
                radioSplitDateDir.Checked = true;
            }
            else if (_la.HyphenateDateDirectory)
            {
                radioDoNothing.Checked = false; radioSplitDateDir.Checked = false;
                radioHyphenate.Checked = true;
            }
            else
            {
                radioSplitDateDir.Checked = false; radioHyphenate.Checked = false;
                radioDoNothing.Checked = true;
            }

            txtDataBase.Text = _la.DataLogBaseName;
            txtEventBase.Text = _la.EventLogBaseName;

            // Components can still be null here, so a container is created to give the tooltip an
            // owner that Dispose will release.
            if (components == null)
            {
                components = new System.ComponentModel.Container();
            }
            ToolTip ttip = new ToolTip(components);
            ttip.SetToolTip(radioHyphenate,
                "Improves readability by separating the date fields with hyphens.\n" +
                "(.\\YYYYMMDD\\* --> .\\YYYY-MM-DD\\*)");
            ttip.SetToolTip(radioSplitDateDir,
                "Stores data by Year, Month and Day.\n" +
                "(.\\YYYYMMDD\\* --> .\\YYYY\\MM\\DD\\*)");
            ttip.SetToolTip(chkIncludeDeviceName,
                "Categorizes data by device type.\n" +
                "(.\\YYYYMMDD\\* --> <device name>\\YYYYMMDD\\*)");
            ttip.SetToolTip(chkIncludeSerialNo,
                "Prevents accidental overwriting of data from multiple devices.\n" +
                "(.\\YYYYMMDD\\* --> .\\<serial no>\\YYYYMMDD\\*)");

            this.chkIncludeDeviceName.CheckedChanged +=
                new EventHandler(chkIncludeDeviceName_CheckedChanged);
            this.chkIncludeSerialNo.CheckedChanged +=
                new EventHandler(chkIncludeSerialNo_CheckChanged);

            this.radioHyphenate.CheckedChanged +=
                new EventHandler(DateDirectories_CheckedChanged);
            this.radioSplitDateDir.CheckedChanged +=
                new EventHandler(DateDirectories_CheckedChanged);
            this.radioDoNothing.CheckedChanged +=
                new EventHandler(DateDirectories_CheckedChanged);

            this.txtEventBase.TextChanged += new EventHandler(EventBaseName_Changed);
            this.txtDataBase.TextChanged += new EventHandler(txtDataBaseName_Changed);

            // The first preview is built only after every option has been set, so it matches the
            // adapter's current state.
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        #region Events

        /// <summary>
        /// The device name can appear in both output paths, so both preview labels are rebuilt.
        /// </summary>
        private void chkIncludeDeviceName_CheckedChanged(object sender, EventArgs e)
        {
            _la.IncludeDeviceName = this.chkIncludeDeviceName.Checked;
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        /// <summary>
        /// Same pattern as the device-name handler: write the flag, then rebuild both previews.
        /// </summary>
        private void chkIncludeSerialNo_CheckChanged(object sender, EventArgs e)
        {
            _la.IncludeSerialNo = this.chkIncludeSerialNo.Checked;
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        /// <summary>
        /// All three radios share this handler. Switching radios raises CheckedChanged on the
        /// button being cleared and on the one being checked, so this runs twice. Because it reads
        /// every radio rather than the sender, both runs write the same flags.
        /// </summary>
        private void DateDirectories_CheckedChanged(object sender, EventArgs e)
        {
            // The mapping is Split → (true, false), Separate Date Fields → (false, true), and Keep
            // The Same → (false, false). This handler never sets both flags to true.
            if (this.radioSplitDateDir.Checked)
            {
                _la.SplitDateDirectory = true;
                _la.HyphenateDateDirectory = false;
            }
            else if (this.radioHyphenate.Checked)
            {
                _la.SplitDateDirectory = false;
                _la.HyphenateDateDirectory = true;
            }
            else
            {
                _la.SplitDateDirectory = false;
                _la.HyphenateDateDirectory = false;
            }

            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        /// <summary>
        /// Surrounding spaces are trimmed before the name is stored, so " log " is saved as "log".
        /// Only the data-file preview is refreshed here.
        /// </summary>
        private void txtDataBaseName_Changed(object sender, EventArgs e)
        {
            _la.DataLogBaseName = this.txtDataBase.Text.Trim();
            lblDestPath.Text = _la.GetDestPath(datPath, devName, sn);
        }

        /// <summary>
        /// This mirrors the data-name handler: it stores the trimmed event name and refreshes only
        /// the event-file preview.
        /// </summary>
        private void EventBaseName_Changed(object sender, EventArgs e)
        {
            _la.EventLogBaseName = this.txtEventBase.Text.Trim();
            lblDestEvt.Text = _la.GetDestPath(evtPath, devName, sn);
        }

        #endregion

        private void label10_Click(object sender, EventArgs e)
        {

        }
    }
}

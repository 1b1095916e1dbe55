/*
 * Edits five logging flags of a configuration struct in place through a raw pointer given at
 * construction. On Load each check box is filled from its struct field. A CheckedChanged handler
 * is then attached that writes the box straight back to the same field. The struct must stay at
 * that address and stay alive while the control can raise events, since every handler dereferences
 * the pointer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog.lgr5300
{
    public class ConfigOptionsPage : UserControl
    {
        /// <summary>
        /// The pointer is not owned or freed here; a null pointer fails at the first read in Load.
        /// </summary>
        unsafe galsaren.lgr5300.USB1616LGRConfig* _cfg;
        public unsafe ConfigOptionsPage(galsaren.lgr5300.USB1616LGRConfig* cfg)
        {
            _cfg = cfg;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only Load is hooked here; the CheckedChanged handlers are attached by
        /// ConfigOptionsPage_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.autoRestartCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.setRelayCheckBox = new System.Windows.Forms.CheckBox();
            this.hourlyFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.overWriteCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // autoRestartCheckBox
            // 
            this.autoRestartCheckBox.AutoSize = true;
            this.autoRestartCheckBox.Location = new System.Drawing.Point(18, 70);
            this.autoRestartCheckBox.Name = "autoRestartCheckBox";
            this.autoRestartCheckBox.Size = new System.Drawing.Size(242, 17);
            this.autoRestartCheckBox.TabIndex = 14;
            this.autoRestartCheckBox.Text = "Autostart new log on completion of current log";
            this.autoRestartCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.Location = new System.Drawing.Point(18, 94);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(214, 17);
            this.autoStartCheckBox.TabIndex = 13;
            this.autoStartCheckBox.Text = "Autostart new log upon device powerup";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // setRelayCheckBox
            // 
            this.setRelayCheckBox.AutoSize = true;
            this.setRelayCheckBox.Location = new System.Drawing.Point(18, 117);
            this.setRelayCheckBox.Name = "setRelayCheckBox";
            this.setRelayCheckBox.Size = new System.Drawing.Size(212, 17);
            this.setRelayCheckBox.TabIndex = 12;
            this.setRelayCheckBox.Text = "Set relay when logging post-trigger data";
            this.setRelayCheckBox.UseVisualStyleBackColor = true;
            // 
            // hourlyFolderCheckBox
            // 
            this.hourlyFolderCheckBox.AutoSize = true;
            this.hourlyFolderCheckBox.Location = new System.Drawing.Point(18, 47);
            this.hourlyFolderCheckBox.Name = "hourlyFolderCheckBox";
            this.hourlyFolderCheckBox.Size = new System.Drawing.Size(182, 17);
            this.hourlyFolderCheckBox.TabIndex = 11;
            this.hourlyFolderCheckBox.Text = "Create hourly folders for new logs";
            this.hourlyFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // overWriteCheckBox
            // 
            this.overWriteCheckBox.AutoSize = true;
            this.overWriteCheckBox.Location = new System.Drawing.Point(18, 23);
            this.overWriteCheckBox.Name = "overWriteCheckBox";
            this.overWriteCheckBox.Size = new System.Drawing.Size(203, 17);
            this.overWriteCheckBox.TabIndex = 10;
            this.overWriteCheckBox.Text = "Overwrite oldest log when memory full";
            this.overWriteCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.autoRestartCheckBox);
            this.groupBox1.Controls.Add(this.autoStartCheckBox);
            this.groupBox1.Controls.Add(this.setRelayCheckBox);
            this.groupBox1.Controls.Add(this.hourlyFolderCheckBox);
            this.groupBox1.Controls.Add(this.overWriteCheckBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(521, 152);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logging Options";
            // 
            // ConfigOptionsPage
            // 
            this.Controls.Add(this.groupBox1);
            this.Name = "ConfigOptionsPage";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.Size = new System.Drawing.Size(531, 249);
            this.Load += new System.EventHandler(this.ConfigOptionsPage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private unsafe void overWriteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each change lands in the caller's struct at once, and this control keeps no earlier
            // value to restore.
            _cfg->OverWriteWhenFull = overWriteCheckBox.Checked;
        }

        private unsafe void hourlyFolderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _cfg->UseHourlyFolders = hourlyFolderCheckBox.Checked;
        }

        private unsafe void autoRestartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _cfg->AutoRestart = autoRestartCheckBox.Checked;
        }

        private unsafe void autoStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _cfg->AutoStart = autoStartCheckBox.Checked;
        }

        private unsafe void setRelayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _cfg->SetRelayWhenLogging = setRelayCheckBox.Checked;
        }

        /// <summary>
        /// Reads the struct when the control first loads, not at construction, so any values
        /// changed between those two points are the ones shown.
        /// </summary>
        private unsafe void ConfigOptionsPage_Load(object sender, EventArgs e)
        {
            overWriteCheckBox.Checked = _cfg->OverWriteWhenFull;
            hourlyFolderCheckBox.Checked = _cfg->UseHourlyFolders;
            autoRestartCheckBox.Checked = _cfg->AutoRestart;
            autoStartCheckBox.Checked = _cfg->AutoStart;
            setRelayCheckBox.Checked = _cfg->SetRelayWhenLogging;

            // Attached only after the boxes are filled, so loading does not write back.
            overWriteCheckBox.CheckedChanged += new EventHandler(overWriteCheckBox_CheckedChanged);
            hourlyFolderCheckBox.CheckedChanged += new EventHandler(hourlyFolderCheckBox_CheckedChanged);
            autoRestartCheckBox.CheckedChanged += new EventHandler(autoRestartCheckBox_CheckedChanged);
            autoStartCheckBox.CheckedChanged += new EventHandler(autoStartCheckBox_CheckedChanged);
            setRelayCheckBox.CheckedChanged += new EventHandler(setRelayCheckBox_CheckedChanged);
        }
        private System.Windows.Forms.CheckBox autoRestartCheckBox;
        private System.Windows.Forms.CheckBox autoStartCheckBox;
        private System.Windows.Forms.CheckBox setRelayCheckBox;
        private System.Windows.Forms.CheckBox hourlyFolderCheckBox;
        private System.Windows.Forms.CheckBox overWriteCheckBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.ComponentModel.Container components;
    }
}

/*
 * Collects the settings for a new configuration: a logger model from a drop-down, a name,
 * free-text notes and five logging check boxes. The owning form reads these back through
 * properties. InitializeComponent builds the controls and hooks Load, and only the Load handler
 * fills the drop-down, binding model names for display and model codes as values. DeviceType
 * therefore works only after Load has run, because before that the combo has no items. The form
 * and location adapter passed to the constructor are kept in fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog
{
        public partial class DeviceTypeSelectPanel : UserControl
        {
            galsaren.LocationAdapter _loc;
            public DeviceTypeSelectPanel(Form parent, galsaren.LocationAdapter loc)
            {
                _loc = loc;
                _parent = parent;
                InitializeComponent();
            }

            /// <summary>
            /// The cast needs a selected item whose value is an galsaren.eDeviceType; with nothing
            /// selected, SelectedValue is null and unboxing it throws.
            /// </summary>
            public galsaren.eDeviceType DeviceType
            {
                get{
                    return (galsaren.eDeviceType)deviceSelectCombo.SelectedValue;
                }
                set{
                    // The combo's items must use galsaren.eDeviceType values, or this assignment leaves
                    // the selection unchanged.
                    deviceSelectCombo.SelectedValue = value;
                }
            }

            /// <summary>
            /// Hides the inherited Control.Name and returns the typed configuration name, which may
            /// be empty; this is why InitializeComponent assigns the control's own name through
            /// base.Name.
            /// </summary>
            public string Name
            {
                get { return txtConfigName.Text; }
            }
            public string Notes
            {
                get { return txtConfigDescription.Text; }
            }

            /// <summary>
            /// Each option property reads its check box at the moment of the call and keeps no
            /// copy; nothing here sets them, so all start false.
            /// </summary>
            public bool AutoRestart
            {
                get { return autoRestartCheckBox.Checked; }
            }
            public bool AutoStart
            {
                get { return autoStartCheckBox.Checked; }
            }
            public bool UseRelay
            {
                get { return setRelayCheckBox.Checked; }
            }
            public bool HourlyFolders
            {
                get { return hourlyFolderCheckBox.Checked; }
            }
            public bool OverwriteWhenFull
            {
                get { return overWriteCheckBox.Checked; }
            }
            
            private Form _parent;

            /// <summary>
            /// Lists the logger models by name with their codes as values; the "Unknown" entry is
            /// left out, so a new settings file always names a model. The first model starts
            /// selected.
            /// </summary>
            private void DeviceTypeSelectPanel_Load(object sender, EventArgs e)
            {
                BindingList<galsaren.DeviceType> models = new BindingList<galsaren.DeviceType>();
                foreach (galsaren.DeviceType model in galsaren.DeviceType.DeviceTypes())
                {
                    if (model.Code != galsaren.eDeviceType.ANY_DEVICE)
                        models.Add(model);
                }
                deviceSelectCombo.DataSource = models;
                deviceSelectCombo.DisplayMember = "Name";
                // Code as the value member is what lets the DeviceType property cast SelectedValue
                // to eDeviceType.
                deviceSelectCombo.ValueMember = "Code";
                // Throws ArgumentOutOfRangeException if the filtered list is empty.
                deviceSelectCombo.SelectedIndex = 0;
            }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.deviceSelectCombo = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConfigName = new System.Windows.Forms.TextBox();
            this.txtConfigDescription = new System.Windows.Forms.TextBox();
            this.lblConfigName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.autoRestartCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.setRelayCheckBox = new System.Windows.Forms.CheckBox();
            this.hourlyFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.overWriteCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // deviceSelectCombo
            // 
            this.deviceSelectCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.deviceSelectCombo.FormattingEnabled = true;
            this.deviceSelectCombo.Location = new System.Drawing.Point(110, 17);
            this.deviceSelectCombo.Name = "deviceSelectCombo";
            this.deviceSelectCombo.Size = new System.Drawing.Size(218, 21);
            this.deviceSelectCombo.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Settings Target:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConfigName
            // 
            this.txtConfigName.Location = new System.Drawing.Point(110, 44);
            this.txtConfigName.Name = "txtConfigName";
            this.txtConfigName.Size = new System.Drawing.Size(217, 20);
            this.txtConfigName.TabIndex = 10;
            // 
            // txtConfigDescription
            // 
            this.txtConfigDescription.AcceptsReturn = true;
            this.txtConfigDescription.AcceptsTab = true;
            this.txtConfigDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConfigDescription.Location = new System.Drawing.Point(22, 226);
            this.txtConfigDescription.Multiline = true;
            this.txtConfigDescription.Name = "txtConfigDescription";
            this.txtConfigDescription.Size = new System.Drawing.Size(452, 88);
            this.txtConfigDescription.TabIndex = 9;
            // 
            // lblConfigName
            // 
            this.lblConfigName.AutoSize = true;
            this.lblConfigName.Location = new System.Drawing.Point(66, 47);
            this.lblConfigName.Name = "lblConfigName";
            this.lblConfigName.Size = new System.Drawing.Size(38, 13);
            this.lblConfigName.TabIndex = 8;
            this.lblConfigName.Text = "Name:";
            this.lblConfigName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(19, 210);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(38, 13);
            this.lblDescription.TabIndex = 11;
            this.lblDescription.Text = "Notes:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.autoRestartCheckBox);
            this.groupBox1.Controls.Add(this.autoStartCheckBox);
            this.groupBox1.Controls.Add(this.setRelayCheckBox);
            this.groupBox1.Controls.Add(this.hourlyFolderCheckBox);
            this.groupBox1.Controls.Add(this.overWriteCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(22, 72);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(452, 135);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logging Options";
            // 
            // autoRestartCheckBox
            // 
            this.autoRestartCheckBox.AutoSize = true;
            this.autoRestartCheckBox.Location = new System.Drawing.Point(18, 63);
            this.autoRestartCheckBox.Name = "autoRestartCheckBox";
            this.autoRestartCheckBox.Size = new System.Drawing.Size(242, 17);
            this.autoRestartCheckBox.TabIndex = 14;
            this.autoRestartCheckBox.Text = "Autostart new log on completion of current log";
            this.autoRestartCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.Location = new System.Drawing.Point(18, 83);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(214, 17);
            this.autoStartCheckBox.TabIndex = 13;
            this.autoStartCheckBox.Text = "Autostart new log upon device powerup";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // setRelayCheckBox
            // 
            this.setRelayCheckBox.AutoSize = true;
            this.setRelayCheckBox.Location = new System.Drawing.Point(18, 103);
            this.setRelayCheckBox.Name = "setRelayCheckBox";
            this.setRelayCheckBox.Size = new System.Drawing.Size(212, 17);
            this.setRelayCheckBox.TabIndex = 12;
            this.setRelayCheckBox.Text = "Set relay when logging post-trigger data";
            this.setRelayCheckBox.UseVisualStyleBackColor = true;
            // 
            // hourlyFolderCheckBox
            // 
            this.hourlyFolderCheckBox.AutoSize = true;
            this.hourlyFolderCheckBox.Location = new System.Drawing.Point(18, 43);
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
            // DeviceTypeSelectPanel
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtConfigName);
            this.Controls.Add(this.txtConfigDescription);
            this.Controls.Add(this.lblConfigName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.deviceSelectCombo);
            base.Name = "DeviceTypeSelectPanel";
            this.Size = new System.Drawing.Size(500, 329);
            this.Load += new System.EventHandler(this.DeviceTypeSelectPanel_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.TextBox txtConfigName;
        private System.Windows.Forms.TextBox txtConfigDescription;
        private System.Windows.Forms.Label lblConfigName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox autoRestartCheckBox;
        private System.Windows.Forms.CheckBox autoStartCheckBox;
        private System.Windows.Forms.CheckBox setRelayCheckBox;
        private System.Windows.Forms.CheckBox hourlyFolderCheckBox;
        private System.Windows.Forms.CheckBox overWriteCheckBox;
        /// <summary>
        /// The DropDownList style means only the bound models can be chosen, and typing cannot set
        /// a value.
        /// </summary>
        private System.Windows.Forms.ComboBox deviceSelectCombo;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.Container components;
    }
}

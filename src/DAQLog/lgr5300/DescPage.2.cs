/*
 * Edits one logger configuration entry. The page shows the entry's device type, name, location and
 * notes, plus five logging checkboxes that mirror flags stored in the unmanaged config that _cfg
 * points to. The constructor fills the text fields from the tree item. Load then copies each flag
 * from the config into its checkbox and only afterwards attaches the change handlers. From then on
 * each checkbox change writes its one flag back through ConfigAccess, and name or notes edits are
 * copied onto the tree item.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace DAQLog.lgr5300
{
    public class DescPage : System.Windows.Forms.UserControl
    {
        // Private variables
        private galsaren.LocationItemAdapter _item = null;
        private CheckBox autoStartCheckBox;
        private CheckBox autoRestartCheckBox;
        /// <summary>
        /// Pointer to the unmanaged config linked to the tree item. Nothing in this class frees it,
        /// so the pointed-to config must stay valid for as long as the page and its handlers can
        /// run.
        /// </summary>
        private unsafe galsaren.lgr5300.USB1616LGRConfig* _cfg = null;
        private System.Windows.Forms.Label lblDevices;
        private System.Windows.Forms.Label lblConfigName;
        private System.Windows.Forms.Label lblLocationName;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtConfigDescription;
        private System.Windows.Forms.Label txtDevices;
        private System.Windows.Forms.TextBox txtConfigName;
        private System.Windows.Forms.Label txtLocationName;
        private System.Windows.Forms.GroupBox loggingGroup;
        private System.Windows.Forms.CheckBox hourlyFolderCheckBox;
        private System.Windows.Forms.CheckBox overWriteCheckBox;
        private System.Windows.Forms.CheckBox setRelayCheckBox;
        private System.ComponentModel.Container components;

        public unsafe DescPage(galsaren.LocationItemAdapter lia, galsaren.lgr5300.USB1616LGRConfig* cfg)
            : base()
        {
            // Save the LocationItemAdapter (item in tree) linked to this page
            _item = lia;
            // Save the Config ptr associated with this item
            _cfg = cfg;

            // This UserControl is contained in a tab page.  The tab pages will overlap this
            // control, so we must ensure it gets disposed at the end.
            bool initialized = false;
            // If building or filling the controls throws, initialized stays false and the finally
            // block disposes the half-built control before the exception leaves the constructor.
            try
            {
                // Initialize the contents of the tab page
                InitializeComponent();

                // work around some design time problems
                txtDevices.Text = galsaren.DeviceType.DT(ConfigAccess.GetDeviceType((galsaren.LocationItem*)cfg)).Name;
                // These assignments run before Load attaches the TextChanged handlers, so filling
                // the boxes does not write the same values back onto the item.
                txtConfigName.Text = _item.Name;
                txtLocationName.Text = _item.LocationName;
                txtConfigDescription.Text = _item.Description;
                initialized = true;
            }
            finally
            {
                if(!initialized)
                    base.Dispose(true);
            }
        }

        #region Designer Generated Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        private void ReleaseComponents()
        {
            if( components != null )
                components.Dispose();
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblDevices = new System.Windows.Forms.Label();
            this.lblConfigName = new System.Windows.Forms.Label();
            this.lblLocationName = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtConfigDescription = new System.Windows.Forms.TextBox();
            this.txtDevices = new System.Windows.Forms.Label();
            this.txtConfigName = new System.Windows.Forms.TextBox();
            this.txtLocationName = new System.Windows.Forms.Label();
            this.loggingGroup = new System.Windows.Forms.GroupBox();
            this.autoRestartCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.setRelayCheckBox = new System.Windows.Forms.CheckBox();
            this.hourlyFolderCheckBox = new System.Windows.Forms.CheckBox();
            this.overWriteCheckBox = new System.Windows.Forms.CheckBox();
            this.loggingGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDevices
            // 
            this.lblDevices.AutoSize = true;
            this.lblDevices.Location = new System.Drawing.Point(14, 25);
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.Size = new System.Drawing.Size(82, 13);
            this.lblDevices.TabIndex = 0;
            this.lblDevices.Text = "Settings Target:";
            this.lblDevices.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblConfigName
            // 
            this.lblConfigName.AutoSize = true;
            this.lblConfigName.Location = new System.Drawing.Point(58, 49);
            this.lblConfigName.Name = "lblConfigName";
            this.lblConfigName.Size = new System.Drawing.Size(38, 13);
            this.lblConfigName.TabIndex = 1;
            this.lblConfigName.Text = "Name:";
            this.lblConfigName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLocationName
            // 
            this.lblLocationName.AutoSize = true;
            this.lblLocationName.Location = new System.Drawing.Point(45, 74);
            this.lblLocationName.Name = "lblLocationName";
            this.lblLocationName.Size = new System.Drawing.Size(51, 13);
            this.lblLocationName.TabIndex = 2;
            this.lblLocationName.Text = "Location:";
            this.lblLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(7, 248);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(38, 13);
            this.lblDescription.TabIndex = 4;
            this.lblDescription.Text = "Notes:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtConfigDescription
            // 
            this.txtConfigDescription.AcceptsReturn = true;
            this.txtConfigDescription.AcceptsTab = true;
            this.txtConfigDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConfigDescription.Location = new System.Drawing.Point(10, 264);
            this.txtConfigDescription.Multiline = true;
            this.txtConfigDescription.Name = "txtConfigDescription";
            this.txtConfigDescription.Size = new System.Drawing.Size(480, 83);
            this.txtConfigDescription.TabIndex = 5;
            // 
            // txtDevices
            // 
            this.txtDevices.Location = new System.Drawing.Point(105, 25);
            this.txtDevices.Name = "txtDevices";
            this.txtDevices.Size = new System.Drawing.Size(200, 13);
            this.txtDevices.TabIndex = 6;
            this.txtDevices.Text = "OM-LGR-5329";
            // 
            // txtConfigName
            // 
            this.txtConfigName.Location = new System.Drawing.Point(105, 45);
            this.txtConfigName.Name = "txtConfigName";
            this.txtConfigName.Size = new System.Drawing.Size(200, 20);
            this.txtConfigName.TabIndex = 7;
            // 
            // txtLocationName
            // 
            this.txtLocationName.Location = new System.Drawing.Point(105, 72);
            this.txtLocationName.Name = "txtLocationName";
            this.txtLocationName.Size = new System.Drawing.Size(200, 16);
            this.txtLocationName.TabIndex = 8;
            this.txtLocationName.Text = "Configurations";
            this.txtLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loggingGroup
            // 
            this.loggingGroup.Controls.Add(this.autoRestartCheckBox);
            this.loggingGroup.Controls.Add(this.autoStartCheckBox);
            this.loggingGroup.Controls.Add(this.setRelayCheckBox);
            this.loggingGroup.Controls.Add(this.hourlyFolderCheckBox);
            this.loggingGroup.Controls.Add(this.overWriteCheckBox);
            this.loggingGroup.Location = new System.Drawing.Point(16, 100);
            this.loggingGroup.Name = "loggingGroup";
            this.loggingGroup.Size = new System.Drawing.Size(289, 145);
            this.loggingGroup.TabIndex = 9;
            this.loggingGroup.TabStop = false;
            this.loggingGroup.Text = "Logging";
            // 
            // autoRestartCheckBox
            // 
            this.autoRestartCheckBox.AutoSize = true;
            this.autoRestartCheckBox.Location = new System.Drawing.Point(18, 66);
            this.autoRestartCheckBox.Name = "autoRestartCheckBox";
            this.autoRestartCheckBox.Size = new System.Drawing.Size(242, 17);
            this.autoRestartCheckBox.TabIndex = 4;
            this.autoRestartCheckBox.Text = "Autostart new log on completion of current log";
            this.autoRestartCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.Location = new System.Drawing.Point(18, 90);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(214, 17);
            this.autoStartCheckBox.TabIndex = 3;
            this.autoStartCheckBox.Text = "Autostart new log upon device powerup";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // setRelayCheckBox
            // 
            this.setRelayCheckBox.AutoSize = true;
            this.setRelayCheckBox.Location = new System.Drawing.Point(18, 113);
            this.setRelayCheckBox.Name = "setRelayCheckBox";
            this.setRelayCheckBox.Size = new System.Drawing.Size(212, 17);
            this.setRelayCheckBox.TabIndex = 2;
            this.setRelayCheckBox.Text = "Set relay when logging post-trigger data";
            this.setRelayCheckBox.UseVisualStyleBackColor = true;
            // 
            // hourlyFolderCheckBox
            // 
            this.hourlyFolderCheckBox.AutoSize = true;
            this.hourlyFolderCheckBox.Location = new System.Drawing.Point(18, 43);
            this.hourlyFolderCheckBox.Name = "hourlyFolderCheckBox";
            this.hourlyFolderCheckBox.Size = new System.Drawing.Size(182, 17);
            this.hourlyFolderCheckBox.TabIndex = 1;
            this.hourlyFolderCheckBox.Text = "Create hourly folders for new logs";
            this.hourlyFolderCheckBox.UseVisualStyleBackColor = true;
            // 
            // overWriteCheckBox
            // 
            this.overWriteCheckBox.AutoSize = true;
            this.overWriteCheckBox.Location = new System.Drawing.Point(18, 19);
            this.overWriteCheckBox.Name = "overWriteCheckBox";
            this.overWriteCheckBox.Size = new System.Drawing.Size(203, 17);
            this.overWriteCheckBox.TabIndex = 0;
            this.overWriteCheckBox.Text = "Overwrite oldest log when memory full";
            this.overWriteCheckBox.UseVisualStyleBackColor = true;
            // 
            // DescPage
            // 
            this.Controls.Add(this.loggingGroup);
            this.Controls.Add(this.txtLocationName);
            this.Controls.Add(this.txtConfigName);
            this.Controls.Add(this.txtDevices);
            this.Controls.Add(this.txtConfigDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblLocationName);
            this.Controls.Add(this.lblConfigName);
            this.Controls.Add(this.lblDevices);
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "DescPage";
            this.Padding = new System.Windows.Forms.Padding(10, 5, 10, 10);
            this.Size = new System.Drawing.Size(500, 357);
            this.Load += new System.EventHandler(this.DescPage_Load);
            this.loggingGroup.ResumeLayout(false);
            this.loggingGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private unsafe void DescPage_Load(object sender, System.EventArgs e) {
            // Each flag is read with the one-argument ConfigAccess getter; the handlers below use
            // the two-argument form of the same call to write it.
            overWriteCheckBox.Checked = ConfigAccess.OverwriteWhenFull(_cfg);
            hourlyFolderCheckBox.Checked = ConfigAccess.HourlyFolders(_cfg);
            setRelayCheckBox.Checked = ConfigAccess.RelayOnPostTrigger(_cfg);
            autoRestartCheckBox.Checked = ConfigAccess.AutoRestart(_cfg);
            autoStartCheckBox.Checked = ConfigAccess.AutoStart(_cfg);

            // Handlers are attached only after the Checked values are loaded. Setting Checked
            // raises CheckedChanged when the value differs, so attaching them first would write
            // each loaded flag straight back into the config.
            this.autoRestartCheckBox.CheckedChanged += new System.EventHandler(this.autoRestartCheckBox_CheckedChanged);
            this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.autoStartCheckBox_CheckedChanged);
            this.overWriteCheckBox.CheckedChanged += new System.EventHandler(this.overWriteCheckBox_CheckedChanged);
            this.hourlyFolderCheckBox.CheckedChanged += new System.EventHandler(this.hourlyFolderCheckBox_CheckedChanged);
            this.setRelayCheckBox.CheckedChanged += new System.EventHandler(this.setRelayCheckBox_CheckedChanged);
            this.txtConfigName.TextChanged += new EventHandler(this.txtConfigName_TextChanged);
            this.txtConfigDescription.TextChanged += new EventHandler(this.txtConfigDescription_TextChanged);
        }
        #endregion

        /// <summary>
        /// Copies the notes onto the item on every text change, so the item keeps matching the box.
        /// </summary>
        private void txtConfigDescription_TextChanged(object sender, EventArgs e) {
            _item.Description = txtConfigDescription.Text;
        }

        private void txtConfigName_TextChanged(object sender, EventArgs e) {
            // Renaming in the box renames the item as each character is typed.
            _item.Name = txtConfigName.Text;
        }

        /// <summary>
        /// Writes only this checkbox's flag. For example, unticking it calls
        /// OverwriteWhenFull(_cfg, false).
        /// </summary>
        private unsafe void overWriteCheckBox_CheckedChanged(object sender, EventArgs e) {
            ConfigAccess.OverwriteWhenFull(_cfg, overWriteCheckBox.Checked);
        }

        private unsafe void setRelayCheckBox_CheckedChanged(object sender, EventArgs e) {
           ConfigAccess.RelayOnPostTrigger(_cfg, setRelayCheckBox.Checked);
        }

        private unsafe void hourlyFolderCheckBox_CheckedChanged(object sender, EventArgs e) {
            ConfigAccess.HourlyFolders(_cfg, hourlyFolderCheckBox.Checked);
        }

        private unsafe void autoStartCheckBox_CheckedChanged(object sender, EventArgs e) {
            ConfigAccess.AutoStart(_cfg, autoStartCheckBox.Checked);
        }

        private unsafe void autoRestartCheckBox_CheckedChanged(object sender, EventArgs e) {
            ConfigAccess.AutoRestart(_cfg, autoRestartCheckBox.Checked);
        }

        /// <summary>
        /// With disposing true, designer components are released first, and the finally block still
        /// runs base.Dispose if that release throws. From a finalizer, only the base cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                try
                {
                    ReleaseComponents();
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
                base.Dispose(disposing);
        }
    }
}

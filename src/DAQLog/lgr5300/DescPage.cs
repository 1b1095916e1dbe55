/*
 * Edits one stored logger configuration in place. The constructor keeps the location item adapter
 * and a raw configuration pointer, then fills the text fields. The load handler reads the five
 * logging options through Module1, and only after that attaches the change handlers. From then on
 * every edit is written at once: text goes to the adapter and check states go to the
 * configuration, so there is nothing to cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAQLog.lgr5300
{
	using galsaren;
	using galsaren.lgr5300;

	public class DescPage : UserControl
	{
		private galsaren.LocationItemAdapter _item;
        private CheckBox autoStartCheckBox;
        private CheckBox autoRestartCheckBox;
		/// <summary>
		/// Not owned: the page reads and writes through this pointer for as long as it lives, so
		/// the caller must keep the configuration valid and fixed in memory until the page is
		/// disposed.
		/// </summary>
		private unsafe USB1616LGRConfig *_cfg;
        private Label lblDevices;
        private Label lblConfigName;
        private Label lblLocationName;
        private Label lblDescription;
        private TextBox txtConfigDescription;
        private Label txtDevices;
        private TextBox txtConfigName;
        private Label txtLocationName;
        private GroupBox loggingGroup;
        private CheckBox hourlyFolderCheckBox;
        private CheckBox overWriteCheckBox;
        private CheckBox setRelayCheckBox;
		private Container components = null;

		public unsafe DescPage(galsaren.LocationItemAdapter lia, USB1616LGRConfig *cfg)
		{
			_item = lia;
			_cfg = cfg;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The same address is passed as a LocationItem pointer to read the device type code,
			// and DeviceType.FindByCode maps that code to the name shown.
			txtDevices.Text = DeviceType.FindByCode(global::Module1.LocationItemDeviceType((LocationItem*) cfg)).Name;
			txtConfigName.Text = _item.Name;
			txtLocationName.Text = _item.LocationName;
			txtConfigDescription.Text = _item.Description;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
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
            this.lblConfigName.TabIndex = 5;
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
            this.txtConfigDescription.TabIndex = 2;
            // 
            // txtDevices
            // 
            this.txtDevices.Location = new System.Drawing.Point(105, 25);
            this.txtDevices.Name = "txtDevices";
            this.txtDevices.Size = new System.Drawing.Size(200, 13);
            this.txtDevices.TabIndex = 6;
            this.txtDevices.Text = "LGR-5329";
            // 
            // txtConfigName
            // 
            this.txtConfigName.Location = new System.Drawing.Point(105, 45);
            this.txtConfigName.Name = "txtConfigName";
            this.txtConfigName.Size = new System.Drawing.Size(200, 20);
            this.txtConfigName.TabIndex = 0;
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
            this.loggingGroup.TabIndex = 1;
            this.loggingGroup.TabStop = false;
            this.loggingGroup.Text = "Logging";
            // 
            // autoRestartCheckBox
            // 
            this.autoRestartCheckBox.AutoSize = true;
            this.autoRestartCheckBox.Location = new System.Drawing.Point(18, 66);
            this.autoRestartCheckBox.Name = "autoRestartCheckBox";
            this.autoRestartCheckBox.Size = new System.Drawing.Size(242, 17);
            this.autoRestartCheckBox.TabIndex = 2;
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
            this.setRelayCheckBox.TabIndex = 4;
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

        /// <summary>
        /// Check states are set before any handler is attached, so filling them does not write the
        /// values just read back into the configuration.
        /// </summary>
        private unsafe void DescPage_Load(object sender, EventArgs e)
        {
            // initialize check boxes
            this.overWriteCheckBox.Checked = global::Module1.IsOption464Set(_cfg);
            this.hourlyFolderCheckBox.Checked = global::Module1.IsOption465Set(_cfg);
            this.setRelayCheckBox.Checked = global::Module1.IsOption468Set(_cfg);
            this.autoRestartCheckBox.Checked = global::Module1.IsOption466Set(_cfg);
            this.autoStartCheckBox.Checked = global::Module1.IsOption467Set(_cfg);

            // register check box event handlers
            this.autoRestartCheckBox.CheckedChanged += new EventHandler(autoRestartCheckBox_CheckedChanged);
            this.autoStartCheckBox.CheckedChanged += new EventHandler(autoStartCheckBox_CheckedChanged);
            this.overWriteCheckBox.CheckedChanged += new EventHandler(overWriteCheckBox_CheckedChanged);
            this.hourlyFolderCheckBox.CheckedChanged += new EventHandler(hourlyFolderCheckBox_CheckedChanged);
            this.setRelayCheckBox.CheckedChanged += new EventHandler(setRelayCheckBox_CheckedChanged);

            // register text changed event handlers
            this.txtConfigName.TextChanged += new EventHandler(txtConfigName_TextChanged);
            // Text handlers are attached here rather than in the constructor, so the constructor's
            // filling of the name and notes boxes does not trigger writes to the adapter.
            this.txtConfigDescription.TextChanged += new EventHandler(txtConfigDescription_TextChanged);
        }

        private void txtConfigDescription_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so the adapter always holds the current notes text,
            // including empty text.
            _item.Description = this.txtConfigDescription.Text;
        }

        private void txtConfigName_TextChanged(object sender, EventArgs e)
        {
            _item.Name = this.txtConfigName.Text;
        }

        private unsafe void overWriteCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Each check handler passes the new state to the setter paired with the getter used
            // for the same box in the load handler; keep these pairs matched when adding options.
            global::Module1.SetOption464(_cfg, overWriteCheckBox.Checked);
        }

        private unsafe void setRelayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            global::Module1.SetOption468(_cfg, setRelayCheckBox.Checked);
        }

        private unsafe void hourlyFolderCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            global::Module1.SetOption465(_cfg, hourlyFolderCheckBox.Checked);
        }

        private unsafe void autoStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            global::Module1.SetOption467(_cfg, autoStartCheckBox.Checked);
        }

        private unsafe void autoRestartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            global::Module1.SetOption466(_cfg, autoRestartCheckBox.Checked);
        }
	}
}

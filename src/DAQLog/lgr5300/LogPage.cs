/*
 * Shows one recorded log beside its input source and output target. The constructor only stores
 * the caller's data log and configuration pointers, then builds the controls. The notes box is
 * disabled, and the file type list offers only comma-separated values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAQLog.lgr5300
{
	using galsaren;
	using galsaren.lgr5300;

	public partial class LogPage : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Neither pointer is owned; both must stay valid and fixed in memory while the page
		/// exists.
		/// </summary>
		private unsafe USB1616LGRDataLog *_dataLog;
		private unsafe USB1616LGRConfig *_config;
        private Label txtDevices;
        private Label lblDevices;
        private TextBox txtConfigDescription;
        private Label lblDescription;
        private Label startDateTimeText;
        private Label sourceName;
        private Label destFileName;
        private Label label4;
        private Label label1;
        private Label txtLocationName;
        private Label label3;
        private GroupBox InputGroup;
        private GroupBox groupBox1;
        private Label label5;
        private Label label7;
        /// <summary>
        /// Drop-down list style, so only listed items can be chosen; no items are added here, so it
        /// starts empty.
        /// </summary>
        private ComboBox destLocationComboBox;
        private ComboBox fileTypeComboBox;
        private Label label2;
        private System.ComponentModel.Container components = null;

		public unsafe LogPage(USB1616LGRDataLog *dl, USB1616LGRConfig *config)
		{
			_dataLog = dl;
			_config = config;

 			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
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
            this.txtDevices = new System.Windows.Forms.Label();
            this.lblDevices = new System.Windows.Forms.Label();
            this.txtConfigDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.startDateTimeText = new System.Windows.Forms.Label();
            this.sourceName = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLocationName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.InputGroup = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.fileTypeComboBox = new System.Windows.Forms.ComboBox();
            this.destLocationComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.destFileName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.InputGroup.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDevices
            // 
            this.txtDevices.Location = new System.Drawing.Point(115, 14);
            this.txtDevices.Name = "txtDevices";
            this.txtDevices.Size = new System.Drawing.Size(366, 13);
            this.txtDevices.TabIndex = 22;
            this.txtDevices.Text = "LGR-5329";
            // 
            // lblDevices
            // 
            this.lblDevices.Location = new System.Drawing.Point(19, 14);
            this.lblDevices.Name = "lblDevices";
            this.lblDevices.Size = new System.Drawing.Size(90, 13);
            this.lblDevices.TabIndex = 21;
            this.lblDevices.Text = "Device Type:";
            this.lblDevices.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConfigDescription
            // 
            this.txtConfigDescription.AcceptsReturn = true;
            this.txtConfigDescription.AcceptsTab = true;
            this.txtConfigDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConfigDescription.Enabled = false;
            this.txtConfigDescription.Location = new System.Drawing.Point(18, 255);
            this.txtConfigDescription.Multiline = true;
            this.txtConfigDescription.Name = "txtConfigDescription";
            this.txtConfigDescription.Size = new System.Drawing.Size(462, 67);
            this.txtConfigDescription.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(16, 239);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(38, 13);
            this.lblDescription.TabIndex = 5;
            this.lblDescription.Text = "Notes:";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // startDateTimeText
            // 
            this.startDateTimeText.Location = new System.Drawing.Point(115, 36);
            this.startDateTimeText.Name = "startDateTimeText";
            this.startDateTimeText.Size = new System.Drawing.Size(367, 18);
            this.startDateTimeText.TabIndex = 17;
            this.startDateTimeText.Text = "start date and time";
            this.startDateTimeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sourceName
            // 
            this.sourceName.Location = new System.Drawing.Point(97, 36);
            this.sourceName.Name = "sourceName";
            this.sourceName.Size = new System.Drawing.Size(361, 14);
            this.sourceName.TabIndex = 18;
            this.sourceName.Text = "source file name";
            this.sourceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(44, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Start: ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "File:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtLocationName
            // 
            this.txtLocationName.Location = new System.Drawing.Point(97, 16);
            this.txtLocationName.Name = "txtLocationName";
            this.txtLocationName.Size = new System.Drawing.Size(360, 13);
            this.txtLocationName.TabIndex = 24;
            this.txtLocationName.Text = "data store name";
            this.txtLocationName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Location:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // InputGroup
            // 
            this.InputGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.InputGroup.Controls.Add(this.txtLocationName);
            this.InputGroup.Controls.Add(this.label3);
            this.InputGroup.Controls.Add(this.sourceName);
            this.InputGroup.Controls.Add(this.label1);
            this.InputGroup.Location = new System.Drawing.Point(18, 57);
            this.InputGroup.Name = "InputGroup";
            this.InputGroup.Size = new System.Drawing.Size(464, 65);
            this.InputGroup.TabIndex = 25;
            this.InputGroup.TabStop = false;
            this.InputGroup.Text = "Input";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.fileTypeComboBox);
            this.groupBox1.Controls.Add(this.destLocationComboBox);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.destFileName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(19, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(462, 108);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Output";
            // 
            // fileTypeComboBox
            // 
            this.fileTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fileTypeComboBox.FormattingEnabled = true;
            this.fileTypeComboBox.Items.AddRange(new object[] {
            "comma-separated values (*.csv)"});
            this.fileTypeComboBox.Location = new System.Drawing.Point(99, 81);
            this.fileTypeComboBox.Name = "fileTypeComboBox";
            this.fileTypeComboBox.Size = new System.Drawing.Size(182, 21);
            this.fileTypeComboBox.TabIndex = 2;
            this.fileTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.fileTypeComboBox_SelectedIndexChanged);
            // 
            // destLocationComboBox
            // 
            this.destLocationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.destLocationComboBox.FormattingEnabled = true;
            this.destLocationComboBox.Location = new System.Drawing.Point(99, 15);
            this.destLocationComboBox.Name = "destLocationComboBox";
            this.destLocationComboBox.Size = new System.Drawing.Size(182, 21);
            this.destLocationComboBox.TabIndex = 0;
            this.destLocationComboBox.DropDown += new System.EventHandler(this.destLocationComboBox_DropDown);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(15, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 27;
            this.label5.Text = "Location:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // destFileName
            // 
            this.destFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.destFileName.AutoEllipsis = true;
            this.destFileName.Location = new System.Drawing.Point(96, 43);
            this.destFileName.Name = "destFileName";
            this.destFileName.Size = new System.Drawing.Size(360, 35);
            this.destFileName.TabIndex = 1;
            this.destFileName.Text = "source file name";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "File Type:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(15, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "File:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LogPage
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.InputGroup);
            this.Controls.Add(this.txtDevices);
            this.Controls.Add(this.lblDevices);
            this.Controls.Add(this.txtConfigDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.startDateTimeText);
            this.Controls.Add(this.label4);
            this.Name = "LogPage";
            this.Size = new System.Drawing.Size(500, 339);
            this.Load += new System.EventHandler(this.LogPage_Load);
            this.InputGroup.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        /// <summary>
        /// Fills the page from the data log and its settings: model name, the settings notes,
        /// the time the log started (its time stamp, seconds since 1970), the source file and
        /// folder, and the CSV file a conversion would write next to it. The output list offers
        /// the source folder.
        /// </summary>
        private unsafe void LogPage_Load(object sender, EventArgs e)
        {
            txtDevices.Text = DeviceType.FindByCode(global::Module1.LocationItemDeviceType((LocationItem*)_config)).Name;
            txtConfigDescription.Text = new string(global::Module1.GetCString(global::Module1.GetItemDescription((LocationItem*)_config)));

            long seconds = global::Module1.GetTimestamp((DataLog*)_dataLog);
            startDateTimeText.Text = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(seconds).ToLocalTime().ToString();

            string path = new string(global::Module1.GetCString(global::Module1.GetLocationPath((LocationItem*)_dataLog)));
            string folder = System.IO.Path.GetDirectoryName(path);
            sourceName.Text = System.IO.Path.GetFileName(path);
            txtLocationName.Text = folder;
            destFileName.Text = System.IO.Path.ChangeExtension(sourceName.Text, ".csv");

            fileTypeComboBox.SelectedIndex = 0;
            destLocationComboBox.Items.Add(folder);
            destLocationComboBox.SelectedIndex = 0;
        }

        private void fileTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void destLocationComboBox_DropDown(object sender, EventArgs e)
        {

        }
    }
}

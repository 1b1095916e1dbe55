/*
 * The first panel the drive dialog shows: a bold instruction followed by an explanation whose text
 * comes from resources. It holds no state.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace DAQLog
{
	public class DeviceStorageNagPanel : UserControl
	{
		private System.Windows.Forms.Label instuctLabel;
		private System.Windows.Forms.Label whyLabel;
		private System.ComponentModel.Container components;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceStorageNagPanel));
			this.instuctLabel = new System.Windows.Forms.Label();
			this.whyLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// instuctLabel
			// 
			this.instuctLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.instuctLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.instuctLabel.Location = new System.Drawing.Point(12, 13);
			this.instuctLabel.Name = "instuctLabel";
			this.instuctLabel.Size = new System.Drawing.Size(371, 55);
			this.instuctLabel.TabIndex = 0;
			this.instuctLabel.Text = "Please connect SD card reader and insert SD card for logging data. Then press [Co" +
				"ntinue]. \r\n";
			// 
			// whyLabel
			// 
			this.whyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.whyLabel.Location = new System.Drawing.Point(22, 68);
			this.whyLabel.Name = "whyLabel";
			this.whyLabel.Size = new System.Drawing.Size(348, 81);
			this.whyLabel.TabIndex = 1;
			this.whyLabel.Text = resources.GetString("whyLabel.Text");
			this.whyLabel.Click += new System.EventHandler(this.whyLabel_Click);
			// 
			// DeviceStorageNagPanel
			// 
			this.Controls.Add(this.whyLabel);
			this.Controls.Add(this.instuctLabel);
			this.Name = "DeviceStorageNagPanel";
			this.Size = new System.Drawing.Size(395, 163);
			this.ResumeLayout(false);

		}
		#endregion

		public DeviceStorageNagPanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Wired up in InitializeComponent, but clicking the label does nothing.
		/// </summary>
		private void whyLabel_Click(object sender, EventArgs e)
		{

		}
	}
}

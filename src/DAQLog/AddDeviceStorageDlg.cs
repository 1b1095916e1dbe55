/*
 * A two-step drive picker. The dialog opens on a prompt panel with Continue; pressing Continue
 * replaces the prompt with a drive list and shows OK in its place. The caller then reads
 * SelectedDrive, which is null until the list exists and while nothing in it is selected.
 */
namespace DAQLog
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class AddDeviceStorageDlg : System.Windows.Forms.Form
	{
		private DeviceStoragePanel devStorePanel;
		private DeviceStorageNagPanel nagPanel;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.SplitContainer panelControlSplitContainer;
		private System.Windows.Forms.Button continueButton;
		private System.ComponentModel.Container components;

		public AddDeviceStorageDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// The pointer refers to a record owned by an item in the drive panel. Disposing this
		/// dialog disposes that panel, which passes each record to DriveInfoDeletingDestructor, so
		/// read what is needed before disposing.
		/// </summary>
		unsafe public galsaren._DRIVE_INFO_* SelectedDrive
		{
			get{
				galsaren._DRIVE_INFO_* pdi = (devStorePanel == null)? null: devStorePanel.SelectedDrive;
				return pdi;
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Continue removes the prompt panel from Panel1 without disposing it, so it is
				// disposed here.
				if(nagPanel != null) nagPanel.Dispose();
				if(devStorePanel != null) devStorePanel.Dispose();
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDeviceStorageDlg));
			this.Ok = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.panelControlSplitContainer = new System.Windows.Forms.SplitContainer();
			this.continueButton = new System.Windows.Forms.Button();
			this.panelControlSplitContainer.Panel2.SuspendLayout();
			this.panelControlSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// Ok
			// 
			this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Ok.Location = new System.Drawing.Point(311, 3);
			this.Ok.Name = "Ok";
			this.Ok.Size = new System.Drawing.Size(75, 23);
			this.Ok.TabIndex = 2;
			this.Ok.Text = "OK";
			this.Ok.UseVisualStyleBackColor = true;
			this.Ok.Visible = false;
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(230, 4);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(75, 23);
			this.Cancel.TabIndex = 3;
			this.Cancel.Text = "Cancel";
			this.Cancel.UseVisualStyleBackColor = true;
			// 
			// panelControlSplitContainer
			// 
			this.panelControlSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelControlSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.panelControlSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.panelControlSplitContainer.Name = "panelControlSplitContainer";
			this.panelControlSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// panelControlSplitContainer.Panel2
			// 
			this.panelControlSplitContainer.Panel2.Controls.Add(this.continueButton);
			this.panelControlSplitContainer.Panel2.Controls.Add(this.Ok);
			this.panelControlSplitContainer.Panel2.Controls.Add(this.Cancel);
			this.panelControlSplitContainer.Size = new System.Drawing.Size(389, 202);
			this.panelControlSplitContainer.SplitterDistance = 168;
			this.panelControlSplitContainer.TabIndex = 4;
			// 
			// continueButton
			// 
			this.continueButton.Location = new System.Drawing.Point(311, 3);
			this.continueButton.Name = "continueButton";
			this.continueButton.Size = new System.Drawing.Size(75, 23);
			this.continueButton.TabIndex = 4;
			this.continueButton.Text = "Continue >>";
			this.continueButton.UseVisualStyleBackColor = true;
			this.continueButton.Click += new System.EventHandler(this.continueButton_Click);
			// 
			// AddDeviceStorageDlg
			// 
			this.ClientSize = new System.Drawing.Size(389, 202);
			this.Controls.Add(this.panelControlSplitContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "AddDeviceStorageDlg";
			this.Text = "SD Drive Selection";
			this.Load += new System.EventHandler(this.AddDeviceStorageDlg_Load);
			this.panelControlSplitContainer.Panel2.ResumeLayout(false);
			this.panelControlSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void AddDeviceStorageDlg_Load(object sender, System.EventArgs e) {
			nagPanel = new DeviceStorageNagPanel();
			panelControlSplitContainer.Panel1.Controls.Add(nagPanel);
			nagPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			// A non-null CompanyIcon replaces the icon loaded from resources.
			if (CompanyInfo.CompanyIcon != null)
			{
				Icon = CompanyInfo.CompanyIcon;
			}
			continueButton.Visible = true;
			Ok.Visible=false;
		}

		/// <summary>
		/// Swaps the insert-card prompt for the list of removable drives and trades Continue for
		/// OK.
		/// </summary>
		private void continueButton_Click(object sender, System.EventArgs e)
		{
			panelControlSplitContainer.Panel1.Controls.Clear();
			// The drive scan runs in the panel constructor, so only drives present at the moment
			// Continue is pressed are listed.
			devStorePanel = new DeviceStoragePanel();
			panelControlSplitContainer.Panel1.Controls.Add(devStorePanel);
			devStorePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			continueButton.Visible = false;
			Ok.Visible = true;
		}
	}
}

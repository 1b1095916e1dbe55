/*
 * Fills a list view by scanning the logical drive bitmask, keeping one DriveInfoAdapter per item,
 * and exposes the selected item's native record. Disposing the panel disposes every adapter.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using galsaren;

namespace DAQLog
{
	public class DeviceStoragePanel : UserControl
	{
		private System.Windows.Forms.ListView deviceStorageView;
		private System.Windows.Forms.Label selectDriveLbl;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Lists every ready removable drive with a FAT file system, one item per drive, each
		/// owning its native drive record through a DriveInfoAdapter in its Tag.
		/// </summary>
		unsafe public DeviceStoragePanel()
		{
			InitializeComponent();
			// Bit i set means the drive letter 'A'+i exists; for example, 0x14 has bits 2 and 4
			// set, which gives C and E.
			uint drives = global::Module1.GetLogicalDrives();
			// Root path buffer holding the letter, a colon, a backslash and a terminator; only
			// byte 0 changes from one drive to the next.
			sbyte* root = stackalloc sbyte[4];
			root[1] = (sbyte)':';
			root[2] = (sbyte)'\\';
			root[3] = 0;
			for (int i = 0; i < 26; i++)
			{
				if ((drives & (1u << i)) == 0)
					continue;
				root[0] = (sbyte)('A' + i);
				galsaren._DRIVE_INFO_* pdi = global::Module1.ReadRemovableDrive(root);
				// Drives that ReadRemovableDrive rejects come back null and get no item.
				if (pdi == null)
					continue;
				DriveInfoAdapter di = new DriveInfoAdapter(pdi);
				ListViewItem item = new ListViewItem(di.Name);
				item.Tag = di;
				deviceStorageView.Items.Add(item);
			}
			// Selecting the first item lets SelectedDrive return a record without the user
			// clicking anything.
			if (deviceStorageView.Items.Count > 0)
			{
				deviceStorageView.Items[0].Selected = true;
			}
		}

		unsafe public galsaren._DRIVE_INFO_* SelectedDrive
		{
			get
			{
				galsaren._DRIVE_INFO_* pdi = null;
				DriveInfoAdapter di = null;
				// Returns null when no item is selected.
				if(deviceStorageView.SelectedItems.Count != 0)
				{
					ListViewItem item = deviceStorageView.SelectedItems[0];
					di = (DriveInfoAdapter)item.Tag;
					pdi = di.DriveInfo;
				}
				return pdi;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Each adapter frees its native record, so every item's record is released here;
				// items with a null Tag are skipped.
				foreach (ListViewItem item in deviceStorageView.Items)
				{
					DriveInfoAdapter di;
					di = (DriveInfoAdapter)item.Tag;
					if (di != null)
					{
						di.Dispose();
					}
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.deviceStorageView = new System.Windows.Forms.ListView();
			this.selectDriveLbl = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// deviceStorageView
			// 
			this.deviceStorageView.Location = new System.Drawing.Point(18, 46);
			this.deviceStorageView.Name = "deviceStorageView";
			this.deviceStorageView.Size = new System.Drawing.Size(264, 115);
			this.deviceStorageView.TabIndex = 3;
			this.deviceStorageView.UseCompatibleStateImageBehavior = false;
			this.deviceStorageView.View = System.Windows.Forms.View.List;
			// 
			// selectDriveLbl
			// 
			this.selectDriveLbl.Location = new System.Drawing.Point(15, 14);
			this.selectDriveLbl.Name = "selectDriveLbl";
			this.selectDriveLbl.Size = new System.Drawing.Size(308, 29);
			this.selectDriveLbl.TabIndex = 2;
			this.selectDriveLbl.Text = "Please select the drive corresponding to your SD card:\r\n";
			// 
			// DeviceStoragePanel
			// 
			this.Controls.Add(this.deviceStorageView);
			this.Controls.Add(this.selectDriveLbl);
			this.Name = "DeviceStoragePanel";
			this.Size = new System.Drawing.Size(375, 195);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

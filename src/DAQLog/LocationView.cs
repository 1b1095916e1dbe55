/*
 * Shows a summary of one location taken from the adapter passed to the constructor: its name, its
 * type name, and either a path or, for serial locations, a serial number. The labels are filled
 * once, when the control loads. Text typed into the notes box is written straight back into the
 * adapter's Description.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DAQLog
{
	/// <summary>
	/// Summary description for LocationView.
	/// </summary>
	public class LocationView : System.Windows.Forms.UserControl
	{
		galsaren.LocationAdapter _la = null;
	
		private System.Windows.Forms.Label txtLocationName;
		private System.Windows.Forms.TextBox txtLocationNotes;
		private System.Windows.Forms.Label lblLocationNotes;
		private System.Windows.Forms.Label lblLocationName;
		private System.Windows.Forms.GroupBox idGroupBox;
		private Label txtLocationPath;
		private Label txtLocationType;
		private Label lblPath;
		private Label lbLocationType;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		/// <summary>
		/// The adapter is kept and only read when Load runs, so it must not be null by then.
		/// </summary>
		public LocationView(galsaren.LocationAdapter	la)
		{
			_la = la;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Designer generated code
		private void InitializeComponent()
		{
			this.txtLocationName = new System.Windows.Forms.Label();
			this.txtLocationNotes = new System.Windows.Forms.TextBox();
			this.lblLocationNotes = new System.Windows.Forms.Label();
			this.lblLocationName = new System.Windows.Forms.Label();
			this.idGroupBox = new System.Windows.Forms.GroupBox();
			this.txtLocationPath = new System.Windows.Forms.Label();
			this.txtLocationType = new System.Windows.Forms.Label();
			this.lblPath = new System.Windows.Forms.Label();
			this.lbLocationType = new System.Windows.Forms.Label();
			this.idGroupBox.SuspendLayout();
			this.SuspendLayout();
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
			// txtLocationNotes
			// 
			this.txtLocationNotes.AcceptsReturn = true;
			this.txtLocationNotes.AcceptsTab = true;
			this.txtLocationNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtLocationNotes.Enabled = false;
			this.txtLocationNotes.Location = new System.Drawing.Point(17, 167);
			this.txtLocationNotes.Multiline = true;
			this.txtLocationNotes.Name = "txtLocationNotes";
			this.txtLocationNotes.Size = new System.Drawing.Size(467, 177);
			this.txtLocationNotes.TabIndex = 11;
			this.txtLocationNotes.Visible = false;
			this.txtLocationNotes.TextChanged += new System.EventHandler(this.txtLocationNotes_TextChanged);
			// 
			// lblLocationNotes
			// 
			this.lblLocationNotes.AutoSize = true;
			this.lblLocationNotes.Location = new System.Drawing.Point(14, 151);
			this.lblLocationNotes.Name = "lblLocationNotes";
			this.lblLocationNotes.Size = new System.Drawing.Size(38, 13);
			this.lblLocationNotes.TabIndex = 10;
			this.lblLocationNotes.Text = "Notes:";
			this.lblLocationNotes.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lblLocationNotes.Visible = false;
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
			this.idGroupBox.Location = new System.Drawing.Point(17, 3);
			this.idGroupBox.Name = "idGroupBox";
			this.idGroupBox.Size = new System.Drawing.Size(467, 114);
			this.idGroupBox.TabIndex = 13;
			this.idGroupBox.TabStop = false;
			// 
			// txtLocationPath
			// 
			this.txtLocationPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtLocationPath.Location = new System.Drawing.Point(84, 76);
			this.txtLocationPath.Name = "txtLocationPath";
			this.txtLocationPath.Size = new System.Drawing.Size(377, 15);
			this.txtLocationPath.TabIndex = 12;
			this.txtLocationPath.Text = "C:\\my\\file\\path";
			// 
			// txtLocationType
			// 
			this.txtLocationType.Location = new System.Drawing.Point(84, 46);
			this.txtLocationType.Name = "txtLocationType";
			this.txtLocationType.Size = new System.Drawing.Size(357, 15);
			this.txtLocationType.TabIndex = 12;
			this.txtLocationType.Text = "Logger Settings";
			this.txtLocationType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPath
			// 
			this.lblPath.AutoSize = true;
			this.lblPath.Location = new System.Drawing.Point(49, 77);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(32, 13);
			this.lblPath.TabIndex = 9;
			this.lblPath.Text = "Path:";
			this.lblPath.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbLocationType
			// 
			this.lbLocationType.AutoSize = true;
			this.lbLocationType.Location = new System.Drawing.Point(47, 47);
			this.lbLocationType.Name = "lbLocationType";
			this.lbLocationType.Size = new System.Drawing.Size(34, 13);
			this.lbLocationType.TabIndex = 9;
			this.lbLocationType.Text = "Type:";
			this.lbLocationType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LocationView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.idGroupBox);
			this.Controls.Add(this.txtLocationNotes);
			this.Controls.Add(this.lblLocationNotes);
			this.Name = "LocationView";
			this.Size = new System.Drawing.Size(500, 360);
			this.Load += new System.EventHandler(this.LocationView_Load);
			this.idGroupBox.ResumeLayout(false);
			this.idGroupBox.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private void LocationView_Load(object sender, System.EventArgs e)
		{
			txtLocationName.Text = _la.Name;
			txtLocationType.Text = _la.TypeName;
			// The adapter's Type is an int, so the enum value is cast for the comparison. Every
			// type other than serial shows a path.
			if ((int)galsaren.DeviceLocationType.kSerial != _la.Type)
			{
				lblPath.Text = "Path:";
				txtLocationPath.Text = _la.Path;
			}
			else
			{
				lblPath.Text = "Serial No:";
				txtLocationPath.Text = _la.SerialNo;
				lblLocationNotes.Visible = false;
				txtLocationNotes.Visible = false;
			}
		}
	    private void txtLocationNotes_TextChanged(object sender, System.EventArgs e)
	    {
		    // This runs on every change, so Description matches the box after each keystroke.
		    _la.Description = txtLocationNotes.Text;
	    }
	}
}

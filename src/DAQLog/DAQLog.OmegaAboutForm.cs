/*
 * Shows an About dialog: InitializeComponent builds the labels, picture box and link label with
 * designer text, then the Load handler replaces that text, image and icon with the static
 * CompanyInfo values. The link label's LinkData is set only during Load, and it is the only input
 * LinkClicked reads, so the link opens a page only after Load found a website. Dispose releases
 * the component container before the base form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;

namespace DAQLog
{
	public class OmegaAboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCompanyName;
		private System.Windows.Forms.Label lblCopyrightInfo;
		private System.Windows.Forms.Label lblApplicationVersion;
		private System.Windows.Forms.Label lblApplicationName;
		private System.Windows.Forms.PictureBox pbxAboutIcon;
		private System.Windows.Forms.Label lblStreetAddress;
		private System.Windows.Forms.Label lblSuiteAddress;
		private System.Windows.Forms.Label lblCityAddress;
		private System.Windows.Forms.Label lblPhoneNumber;
		private System.Windows.Forms.LinkLabel linkWebSite;
		private System.ComponentModel.Container components;

		public OmegaAboutForm()
		{
			//
			// Required for Windows Form Designer support
			//
            this.InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only when disposing is true; on the finalizer path
			// they are left alone, and base.Dispose runs either way.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OmegaAboutForm));
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblCopyrightInfo = new System.Windows.Forms.Label();
            this.lblApplicationVersion = new System.Windows.Forms.Label();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.pbxAboutIcon = new System.Windows.Forms.PictureBox();
            this.lblStreetAddress = new System.Windows.Forms.Label();
            this.lblSuiteAddress = new System.Windows.Forms.Label();
            this.lblCityAddress = new System.Windows.Forms.Label();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.linkWebSite = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pbxAboutIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCompanyName.Location = new System.Drawing.Point(106, 60);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(124, 13);
            this.lblCompanyName.TabIndex = 7;
            this.lblCompanyName.Text = "Sample Instruments Inc.";
            // 
            // lblCopyrightInfo
            // 
            this.lblCopyrightInfo.AutoSize = true;
            this.lblCopyrightInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCopyrightInfo.Location = new System.Drawing.Point(106, 45);
            this.lblCopyrightInfo.Name = "lblCopyrightInfo";
            this.lblCopyrightInfo.Size = new System.Drawing.Size(182, 13);
            this.lblCopyrightInfo.TabIndex = 8;
            this.lblCopyrightInfo.Text = "Copyright © 2010. All rights reserved.";
            // 
            // lblApplicationVersion
            // 
            this.lblApplicationVersion.AutoSize = true;
            this.lblApplicationVersion.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblApplicationVersion.Location = new System.Drawing.Point(106, 30);
            this.lblApplicationVersion.Name = "lblApplicationVersion";
            this.lblApplicationVersion.Size = new System.Drawing.Size(66, 13);
            this.lblApplicationVersion.TabIndex = 6;
            this.lblApplicationVersion.Text = "Version 1.00";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblApplicationName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblApplicationName.Location = new System.Drawing.Point(106, 13);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(141, 15);
            this.lblApplicationName.TabIndex = 5;
            this.lblApplicationName.Text = "DAQLog for Windows";
            // 
            // pbxAboutIcon
            // 
            this.pbxAboutIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbxAboutIcon.Image")));
            this.pbxAboutIcon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pbxAboutIcon.Location = new System.Drawing.Point(12, 12);
            this.pbxAboutIcon.Name = "pbxAboutIcon";
            this.pbxAboutIcon.Size = new System.Drawing.Size(81, 76);
            this.pbxAboutIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxAboutIcon.TabIndex = 4;
            this.pbxAboutIcon.TabStop = false;
            // 
            // lblStreetAddress
            // 
            this.lblStreetAddress.AutoSize = true;
            this.lblStreetAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStreetAddress.Location = new System.Drawing.Point(106, 75);
            this.lblStreetAddress.Name = "lblStreetAddress";
            this.lblStreetAddress.Size = new System.Drawing.Size(97, 13);
            this.lblStreetAddress.TabIndex = 7;
            this.lblStreetAddress.Text = "100 Example Road";
            // 
            // lblSuiteAddress
            // 
            this.lblSuiteAddress.AutoSize = true;
            this.lblSuiteAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSuiteAddress.Location = new System.Drawing.Point(106, 90);
            this.lblSuiteAddress.Name = "lblSuiteAddress";
            this.lblSuiteAddress.Size = new System.Drawing.Size(58, 13);
            this.lblSuiteAddress.TabIndex = 7;
            this.lblSuiteAddress.Text = "Suite 100";
            // 
            // lblCityAddress
            // 
            this.lblCityAddress.AutoSize = true;
            this.lblCityAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCityAddress.Location = new System.Drawing.Point(106, 105);
            this.lblCityAddress.Name = "lblCityAddress";
            this.lblCityAddress.Size = new System.Drawing.Size(94, 13);
            this.lblCityAddress.TabIndex = 7;
            this.lblCityAddress.Text = "Exampleville, ST 00000";
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPhoneNumber.Location = new System.Drawing.Point(106, 120);
            this.lblPhoneNumber.Name = "lblPhoneNumber";
            this.lblPhoneNumber.Size = new System.Drawing.Size(79, 13);
            this.lblPhoneNumber.TabIndex = 7;
            this.lblPhoneNumber.Text = "(555) 555-0100";
            // 
            // linkWebSite
            // 
            this.linkWebSite.AutoSize = true;
            this.linkWebSite.Location = new System.Drawing.Point(106, 135);
            this.linkWebSite.Name = "linkWebSite";
            this.linkWebSite.Size = new System.Drawing.Size(95, 13);
            this.linkWebSite.TabIndex = 9;
            this.linkWebSite.TabStop = true;
            this.linkWebSite.Text = "www.instruments.example";
            this.linkWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // OmegaAboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 165);
            this.Controls.Add(this.linkWebSite);
            this.Controls.Add(this.lblPhoneNumber);
            this.Controls.Add(this.lblCityAddress);
            this.Controls.Add(this.lblSuiteAddress);
            this.Controls.Add(this.lblStreetAddress);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblCopyrightInfo);
            this.Controls.Add(this.lblApplicationVersion);
            this.Controls.Add(this.lblApplicationName);
            this.Controls.Add(this.pbxAboutIcon);
            this.Name = "OmegaAboutForm";
            this.Text = "About DAQLog";
            this.Load += new System.EventHandler(this.OmegaAboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbxAboutIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void OmegaAboutForm_Load(object sender, System.EventArgs e)
		{
			// init the company information
			CompanyInfo Inst = CompanyInfo.Instance;

			// specify default company icon, bitmap and name if we have any...
			if(CompanyInfo.AboutImage != null) 
				this.pbxAboutIcon.Image = CompanyInfo.AboutImage;
			if(CompanyInfo.CompanyIcon != null)
				this.Icon = CompanyInfo.CompanyIcon;

			if(CompanyInfo.CompanyName != null)
			{
				this.lblCompanyName.Text = CompanyInfo.CompanyName;
				this.lblCompanyName.Visible = true;
			}
			else
			{
				this.lblCompanyName.Visible = false;
			}

			// the application name
			if(CompanyInfo.AppName != null)
				this.lblApplicationName.Text = CompanyInfo.AppName;

			this.lblCopyrightInfo.Text = CompanyInfo.CopyRight;
			this.lblStreetAddress.Text = CompanyInfo.StreetAddress;
			this.lblSuiteAddress.Text = CompanyInfo.POBoxAddress;
			this.lblCityAddress.Text = CompanyInfo.CityAddress;
			this.lblPhoneNumber.Text = CompanyInfo.Phone;

			// Without this branch Links[0].LinkData stays unset, so LinkClicked finds no string
			// and clicking the link does nothing.
			if(CompanyInfo.Website != null)
			{
				this.linkWebSite.Text = CompanyInfo.Website;
				// setup the link data
				this.linkWebSite.Links[0].LinkData = CompanyInfo.Website;
			}
			
			// application version
			this.lblApplicationVersion.Text = "Version " + System.Windows.Forms.Application.ProductVersion;
		}

		private void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// get the useful link data...
			string url = e.Link.LinkData as string;
			if (url != null && url.StartsWith("www."))
				Process.Start(url);
		}
	}
}

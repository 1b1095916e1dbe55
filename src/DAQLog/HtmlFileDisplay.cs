/*
 * Shows a document in a window filled by a single browser control. Url passes straight through to
 * that browser, so setting it starts navigation and reading it returns the browser's current
 * address rather than a stored copy.
 */
using System;
using System.Windows.Forms;

namespace DAQLog
{
	/// <summary>WinForm to display help templates from an html file</summary>
	public class HtmlFileDisplay : System.Windows.Forms.Form
	{
        private WebBrowser htmDisplayControl;
        private System.ComponentModel.Container components;

        public Uri Url { get { return htmDisplayControl.Url; } set { htmDisplayControl.Url = value; } }
      
		public HtmlFileDisplay()
		{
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

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlFileDisplay));
            this.htmDisplayControl = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // htmDisplayControl
            // 
            this.htmDisplayControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmDisplayControl.Location = new System.Drawing.Point(0, 0);
            this.htmDisplayControl.MinimumSize = new System.Drawing.Size(20, 20);
            this.htmDisplayControl.Name = "htmDisplayControl";
            this.htmDisplayControl.Size = new System.Drawing.Size(587, 356);
            this.htmDisplayControl.TabIndex = 0;
            // 
            // HtmlFileDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 356);
            this.Controls.Add(this.htmDisplayControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HtmlFileDisplay";
            this.Text = "Title";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnHelpFormClosing);
            this.ResumeLayout(false);

		}
		private void OnHelpFormClosing(object sender, FormClosingEventArgs e)
		{
         }
	}
}

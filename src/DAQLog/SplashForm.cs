/*
 * Shows a fixed-size splash window centred on screen, with no control box or taskbar entry. It
 * uses the background image from its resources unless CompanyInfo supplies a replacement when the
 * form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DAQLog
{
    public class SplashForm : System.Windows.Forms.Form
    {
        public SplashForm() { InitializeComponent(); }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.Container components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this.SuspendLayout();
            // 
            // SplashForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = ImageLayout.Center;
            this.ControlBox = false;
            this.ClientSize = new System.Drawing.Size(498, 298);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SplashForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SplashForm_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void SplashForm_Load(object sender, System.EventArgs e)
        {
            // A null CompanyInfo.SplashImage keeps the resource image set in InitializeComponent,
            // so loading never clears the background.
            if (CompanyInfo.SplashImage != null)
            {
                this.BackgroundImage = CompanyInfo.SplashImage;
            }
        }
    }
}

/*
 * Wraps any page in a dialog. The control passed in goes in the top panel of a horizontal split,
 * and the bottom panel holds an OK button whose DialogResult closes the form with OK when it is
 * shown modally.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DAQLog
{
	public class DataLogViewDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button OK;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.SplitContainer splitDataLogView;
		private System.Windows.Forms.UserControl _view;

		public DataLogViewDialog(System.Windows.Forms.UserControl vw)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Added without docking, so the view keeps its own size and position inside the
			// 357-pixel top panel.
			this.splitDataLogView.Panel1.Controls.Add(vw);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.OK = new System.Windows.Forms.Button();
			this.splitDataLogView = new System.Windows.Forms.SplitContainer();
			this.splitDataLogView.Panel2.SuspendLayout();
			this.splitDataLogView.SuspendLayout();
			this.SuspendLayout();
			// 
			// OK
			// 
			this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK.Location = new System.Drawing.Point(538, 0);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(79, 28);
			this.OK.TabIndex = 0;
			this.OK.Text = "OK";
			this.OK.UseVisualStyleBackColor = true;
			// 
			// splitDataLogView
			// 
			this.splitDataLogView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitDataLogView.Location = new System.Drawing.Point(0, 0);
			this.splitDataLogView.Name = "splitDataLogView";
			this.splitDataLogView.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitDataLogView.Size = new System.Drawing.Size(620, 392);
			this.splitDataLogView.SplitterDistance = 357;
			this.splitDataLogView.TabIndex = 0;
			// 
			// splitDataLogView.Panel2
			// 
			this.splitDataLogView.Panel2.Controls.Add(this.OK);
			// 
			// DataLogViewDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(620, 392);
			this.Controls.Add(this.splitDataLogView);
			this.Name = "DataLogViewDialog";
			this.Text = "DataLogViewDialog";
			this.splitDataLogView.Panel2.ResumeLayout(false);
			this.splitDataLogView.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

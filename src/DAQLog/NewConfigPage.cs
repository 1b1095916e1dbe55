/*
 * Hosts a supplied panel as one page with a title and an optional help address. The panel is
 * docked to fill the first pane of a split container, and the second pane, which holds a browser,
 * starts collapsed. From construction the page owns the panel and disposes it along with itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DAQLog
{
    public class NewConfigPage : UserControl
    {
        private string _title;
        private Uri _url;

        /// <summary>
        /// Puts panel into the first pane. url names the page's help document next to the
        /// program; a missing document is only noticed by the help window that shows it. A null
        /// url leaves Url null, so the help window keeps its current page.
        /// </summary>
        public NewConfigPage(UserControl panel, string title, string url)
        {
            mainPanel = panel;
            _title = title;
            if (url != null)
            {
                _url = new Uri(System.IO.Path.Combine(Application.StartupPath, url));
            }
            InitializeComponent();
            // This must follow InitializeComponent, which creates panelSplit.
            this.panelSplit.Panel1.Controls.Add(mainPanel);
            mainPanel.Dock = DockStyle.Fill;
        }
        public UserControl MainPanel{ get { return mainPanel; }}
        public string Title
        {
            get{ return _title;}
            set{ _title = value;}
        }
        public Uri Url
        {
            get{return _url;}
            set{_url = value;}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Callers must not reuse the panel after this page is disposed.
                if (mainPanel != null)
                {
                    mainPanel.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelSplit = new System.Windows.Forms.SplitContainer();
            this.instructPanel = new System.Windows.Forms.WebBrowser();
            this.panelSplit.Panel2.SuspendLayout();
            this.panelSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSplit
            // 
            this.panelSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.panelSplit.Location = new System.Drawing.Point(0, 0);
            this.panelSplit.Name = "panelSplit";
            this.panelSplit.Panel1.Padding = new System.Windows.Forms.Padding(3);
            // 
            // panelSplit.Panel2
            // 
            this.panelSplit.Panel2.Controls.Add(this.instructPanel);
            this.panelSplit.Panel2Collapsed = true;
            this.panelSplit.Size = new System.Drawing.Size(550, 500);
            this.panelSplit.SplitterDistance = 500;
            this.panelSplit.TabIndex = 0;
            // 
            // instructPanel
            // 
            this.instructPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.instructPanel.IsWebBrowserContextMenuEnabled = false;
            this.instructPanel.Location = new System.Drawing.Point(0, 0);
            this.instructPanel.MinimumSize = new System.Drawing.Size(20, 20);
            this.instructPanel.Name = "instructPanel";
            this.instructPanel.Size = new System.Drawing.Size(96, 100);
            this.instructPanel.TabIndex = 0;
            this.instructPanel.WebBrowserShortcutsEnabled = false;
            // 
            // NewConfigPage
            // 
            this.Controls.Add(this.panelSplit);
            this.Name = "NewConfigPage";
            this.Size = new System.Drawing.Size(550, 500);
            this.panelSplit.Panel2.ResumeLayout(false);
            this.panelSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.UserControl mainPanel;
        private System.Windows.Forms.SplitContainer panelSplit;
        private System.Windows.Forms.WebBrowser instructPanel;
        private System.ComponentModel.Container components;
    }
}

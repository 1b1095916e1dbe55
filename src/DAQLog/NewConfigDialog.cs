/*
 * Runs a wizard that fills in a native logger configuration. A device-type page comes first.
 * Leaving it copies its choices into the configuration and builds five settings pages, which Back
 * and Next step through. _currPanel is the page shown in the upper split panel, and its index in
 * _panels (-1 for the type page) decides which buttons are enabled. A help window, either the
 * caller's or one opened here, follows the current page's title and document. When the dialog is
 * shown, it places that help window below itself. Dispose releases the native configuration and
 * disposes the settings pages and the help window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection.Emit;

namespace DAQLog
{
    public partial class NewConfigDialog : Form
    {
        private galsaren.LocationAdapter _loc;
        private unsafe boost.configuration_p* _config;
        private HtmlFileDisplay _htmlDisplay;
        /// <summary>
        /// Holds the settings pages in order. It is null until Load and stays empty until the first
        /// Next.
        /// </summary>
        private List<NewConfigPage> _panels = null;
        /// <summary>
        /// This page is never stored in _panels, so IndexOf returns -1 while it is current.
        /// </summary>
        private NewConfigPage _typeSelectPanel;
        private NewConfigPage _currPanel;
        private System.Windows.Forms.SplitContainer panelButtonSplit;
        private Button BackBtn;
        private Button NextBtn;
        private Button CancelBtn;
        private Button OK;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The model the settings pages were built for; they are rebuilt when Next leaves the
        /// device-type page with another model.
        /// </summary>
        private galsaren.eDeviceType _pagesDeviceType;

        /// <summary>
        /// The wizard edits the configuration config holds and takes the holder over: Dispose
        /// releases and frees it. Without a help window of the caller's, one is opened for the
        /// pages' help documents; when none can be created the wizard runs without help.
        /// </summary>
        public unsafe NewConfigDialog(galsaren.LocationAdapter loc, boost.configuration_p* config, HtmlFileDisplay help)
        {
            _loc = loc;
            _config = config;
            _htmlDisplay = help;
            InitializeComponent();
            if (_htmlDisplay == null)
            {
                try
                {
                    _htmlDisplay = new HtmlFileDisplay();
                }
                catch (Exception)
                {
                    _htmlDisplay = null;
                }
            }
            if (_htmlDisplay != null)
            {
                // The handler clears _htmlDisplay, so Back, Next and Dispose skip a help window
                // the user has closed.
                _htmlDisplay.FormClosing += new FormClosingEventHandler(OnHelpFormClosing);
            }
        }

        /// <summary>
        /// The configuration the holder points at.
        /// </summary>
        private unsafe galsaren.lgr5300.USB1616LGRConfig* Configuration
        {
            // Reads the configuration pointer from the first field of the holder.
            get { return *(galsaren.lgr5300.USB1616LGRConfig**)_config; }
        }

        unsafe protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (_config != null)
                {
                    global::Module1.ReleaseConfiguration(_config);
                    global::Module1.DeleteConfiguration(_config, 1u);
                    // Clearing the pointer makes a second Dispose call skip the native release and
                    // delete.
                    _config = null;
                }
                _typeSelectPanel = null;
                if (_panels != null)
                {
                    // Disposes the settings pages that were built when the user left the type
                    // page.
                    foreach (UserControl frm in _panels)
                        if (frm != null)
                            frm.Dispose();
                    _panels.Clear();
                }
                if (_htmlDisplay != null)
                    _htmlDisplay.Dispose();
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewConfigDialog));
            this.panelButtonSplit = new System.Windows.Forms.SplitContainer();
            this.OK = new System.Windows.Forms.Button();
            this.BackBtn = new System.Windows.Forms.Button();
            this.NextBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.panelButtonSplit.Panel2.SuspendLayout();
            this.panelButtonSplit.SuspendLayout();
            this.SuspendLayout();
            // panelButtonSplit
            // 
            this.panelButtonSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtonSplit.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.panelButtonSplit.Location = new System.Drawing.Point(0, 0);
            this.panelButtonSplit.Name = "panelButtonSplit";
            this.panelButtonSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // panelButtonSplit.Panel2
            // 
            this.panelButtonSplit.Panel2.Controls.Add(this.OK);
            this.panelButtonSplit.Panel2.Controls.Add(this.BackBtn);
            this.panelButtonSplit.Panel2.Controls.Add(this.NextBtn);
            this.panelButtonSplit.Panel2.Controls.Add(this.CancelBtn);
            this.panelButtonSplit.Size = new System.Drawing.Size(564, 482);
            this.panelButtonSplit.SplitterDistance = 444;
            this.panelButtonSplit.TabIndex = 0;
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK.Enabled = false;
            this.OK.Location = new System.Drawing.Point(481, 6);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(77, 25);
            this.OK.TabIndex = 0;
            this.OK.Text = "Finish";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // BackBtn
            // 
            this.BackBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BackBtn.Enabled = false;
            this.BackBtn.Location = new System.Drawing.Point(230, 6);
            this.BackBtn.Name = "BackBtn";
            this.BackBtn.Size = new System.Drawing.Size(79, 25);
            this.BackBtn.TabIndex = 1;
            this.BackBtn.Text = "<< Back";
            this.BackBtn.UseVisualStyleBackColor = true;
            this.BackBtn.Click += new System.EventHandler(this.BackBtn_Click);
            // 
            // NextBtn
            // 
            this.NextBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NextBtn.Location = new System.Drawing.Point(309, 6);
            this.NextBtn.Name = "NextBtn";
            this.NextBtn.Size = new System.Drawing.Size(79, 25);
            this.NextBtn.TabIndex = 1;
            this.NextBtn.Text = "Next >>";
            this.NextBtn.UseVisualStyleBackColor = true;
            this.NextBtn.Click += new System.EventHandler(this.NextBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBtn.Location = new System.Drawing.Point(404, 6);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(77, 25);
            this.CancelBtn.TabIndex = 0;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // NewConfigDialog
            // 
            this.ClientSize = new System.Drawing.Size(564, 482);
            this.Controls.Add(this.panelButtonSplit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewConfigDialog";
            this.Text = "New Log Configuration";
            this.Load += new System.EventHandler(this.NewConfigDialog_Load);
            this.Shown += new System.EventHandler(this.NewConfigDialog_Shown);
            this.panelButtonSplit.Panel2.ResumeLayout(false);
            this.panelButtonSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
        private void NewConfigDialog_Load(object sender, EventArgs e)
        {
            _panels = new List<NewConfigPage>();
            // The type page gets the dialog and the location, and names its help document.
            _typeSelectPanel = new NewConfigPage(new DeviceTypeSelectPanel(this, _loc), "Configuring Logging Session...", "DeviceTypeSelectPanel.mht");
            _currPanel = _typeSelectPanel;
            Text = string.Format("New Log Settings -- {0}", _currPanel.Title);
            this.panelButtonSplit.Panel1.Controls.Add(_currPanel);
            _currPanel.Dock = DockStyle.Fill;
            // A company icon, when present, replaces the icon loaded from resources.
            if (CompanyInfo.CompanyIcon != null)
                Icon = CompanyInfo.CompanyIcon;
        }
        private void BackBtn_Click(object sender, EventArgs e)
        {
            // From the first settings page the index goes from 0 to -1, which returns to the type
            // page and turns Back off. From page 3 it goes to 2.
            int currPanelIdx = _panels.IndexOf(_currPanel);
            currPanelIdx--;
            panelButtonSplit.Panel1.Controls.Remove(_currPanel);
            if (currPanelIdx < 0)
            {
                _currPanel = _typeSelectPanel;
                BackBtn.Enabled = false;
            }
            else
                _currPanel = _panels[currPanelIdx];
            panelButtonSplit.Panel1.Controls.Add(_currPanel);
            _currPanel.Dock = DockStyle.Fill;
            // Back never lands on the last page, so Next is available again and Finish is not.
            NextBtn.Enabled = true;
            OK.Enabled = false;
            Text = string.Format("New Log Settings -- {0}", _currPanel.Title);
            if (null != _currPanel.Url && null != _htmlDisplay)
            {
                _htmlDisplay.Text = _currPanel.Title;
                _htmlDisplay.Url = _currPanel.Url;
                _htmlDisplay.Activate();
            }
        }
        /// <summary>
        /// Leaving the device-type page stores the chosen model, name, notes and logging options
        /// in the configuration and builds the settings pages for that model. Then the next page
        /// is shown; on the last one Next turns off and Finish on.
        /// </summary>
        private void NextBtn_Click(object sender, EventArgs e)
        {
            // On the type page IndexOf gives -1, so its choices are applied first and the index
            // becomes 0, the acquisition page.
            int currPanelIdx = _panels.IndexOf(_currPanel);
            if (currPanelIdx < 0)
            {
                ApplyDeviceTypePage();
            }
            currPanelIdx++;
            // The last page already has Next disabled. This check also keeps the index inside the
            // list.
            if (currPanelIdx >= _panels.Count)
                return;

            panelButtonSplit.Panel1.Controls.Remove(_currPanel);
            _currPanel = _panels[currPanelIdx];
            panelButtonSplit.Panel1.Controls.Add(_currPanel);
            _currPanel.Dock = DockStyle.Fill;

            // With five pages, only index 4 counts as last. Reaching it turns Next off and Finish
            // on.
            bool last = currPanelIdx == _panels.Count - 1;
            BackBtn.Enabled = true;
            NextBtn.Enabled = !last;
            OK.Enabled = last;
            Text = string.Format("New Log Settings -- {0}", _currPanel.Title);
            if (null != _currPanel.Url && null != _htmlDisplay)
            {
                _htmlDisplay.Text = _currPanel.Title;
                _htmlDisplay.Url = _currPanel.Url;
                _htmlDisplay.Activate();
            }
        }

        /// <summary>
        /// Copies the device-type page into the configuration: the model code, the name (the
        /// item's label), the notes (its description) and the five logging options.
        /// </summary>
        private unsafe void ApplyDeviceTypePage()
        {
            DeviceTypeSelectPanel select = (DeviceTypeSelectPanel)_typeSelectPanel.MainPanel;
            galsaren.lgr5300.USB1616LGRConfig* cfg = Configuration;
            // The same configuration address is passed to the location-item setters as well.
            galsaren.LocationItem* item = (galsaren.LocationItem*)cfg;
            galsaren.eDeviceType deviceType = select.DeviceType;

            global::Module1.SetDeviceType(item, deviceType);

            // A single 28-byte stack buffer holds the converted name, then the converted notes. It
            // is handed to xph after each use before being filled again.
            byte* text = stackalloc byte[28];
            galsaren.LocationAdapter.ToNative((std.al*)text, select.Name);
            global::Module1.SetLocationLabel(item, (std.ErrorMessageBuffer*)text);
            global::Module1.xph((std.al*)text);
            galsaren.LocationAdapter.ToNative((std.al*)text, select.Notes);
            global::Module1.SetDescription(item, (std.ErrorMessageBuffer*)text);
            global::Module1.xph((std.al*)text);

            global::Module1.SetOption464(cfg, select.OverwriteWhenFull);
            global::Module1.SetOption465(cfg, select.HourlyFolders);
            global::Module1.SetOption466(cfg, select.AutoRestart);
            global::Module1.SetOption467(cfg, select.AutoStart);
            global::Module1.SetOption468(cfg, select.UseRelay);

            // The pages are rebuilt on the first Next, or when the model differs from the one they
            // were built for. The count check covers the first pass, even if the chosen model
            // equals the field's default value. Going back without changing the model keeps the
            // existing pages and their edits.
            if (_panels.Count == 0 || _pagesDeviceType != deviceType)
            {
                // The old pages are disposed before they are dropped, because new ones replace
                // them.
                foreach (NewConfigPage page in _panels)
                    page.Dispose();
                _panels.Clear();
                // The channel lists and the analog trigger queue follow the chosen model.
                global::Module1.ResetChannelLists(cfg);
                global::Module1.InitAiChannelQueue(cfg);
                // Each page is built over the same configuration pointer, so all of them edit that
                // one configuration. These pages name no help document, so Back and Next leave the
                // help window unchanged on them.
                _panels.Add(new NewConfigPage(new lgr5300.DAQPage(cfg), "Acquisition", null));
                _panels.Add(new NewConfigPage(new lgr5300.AIPage(cfg), "Analog Inputs", null));
                _panels.Add(new NewConfigPage(new lgr5300.CIPage(cfg), "Counter Inputs", null));
                _panels.Add(new NewConfigPage(new lgr5300.DIPage(cfg), "Digital Inputs", null));
                _panels.Add(new NewConfigPage(new lgr5300.EventPage(cfg), "Log Events", null));
                _pagesDeviceType = deviceType;
            }
        }

        /// <summary>
        /// Finish closes the dialog with OK (its DialogResult); validating first ends any edit
        /// still open in a page's grid, so that value reaches the configuration.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            ValidateChildren();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
        }
        private void NewConfigDialog_Shown(object sender, EventArgs e)
        {
            // Finds the log view window by its form name. When it is open, the wizard is placed up
            // and to the left of it.
            Form viewLog = Application.OpenForms["DAQLogViewForm"];
            if (null != viewLog)
            {
                Point pt = viewLog.DesktopLocation;
                // Each coordinate moves back by 50 if it is above 50, by 30 if it is above 30, and
                // is halved otherwise. For example, X 120 becomes 70, X 40 becomes 10, and X 20
                // becomes 10.
                if (pt.X > 50)
                    pt.X -= 50;
                else if (pt.X > 30)
                    pt.X -= 30;
                else
                    pt.X /= 2;
                if (pt.Y > 50)
                    pt.Y -= 50;
                else if (pt.Y > 30)
                    pt.Y -= 30;
                else
                    pt.Y /= 2;
                DesktopLocation = pt;
            }
            // The help window's top-left corner goes to the dialog's horizontal midpoint, 10
            // pixels below its bottom edge. For example, bounds with left 100, right 664 and
            // bottom 600 give (382, 610).
            Point location = DesktopLocation;
            Rectangle r = DesktopBounds;
            location.X = (r.Left + r.Right) / 2;
            location.Y = r.Bottom + 10;
            if (null != _htmlDisplay)
            {
                if (_currPanel != null)
                {
                    _htmlDisplay.Text = _currPanel.Title;
                    if (_currPanel.Url != null)
                        _htmlDisplay.Url = _currPanel.Url;
                }
                // The window is shown before it is moved, so the new DesktopLocation applies to
                // the visible form.
                _htmlDisplay.Show();
                _htmlDisplay.DesktopLocation = location;
                _htmlDisplay.Activate();
            }
        }
        private void OnHelpFormClosing(object sender, FormClosingEventArgs e)
        {
            // Dropping the reference stops later code from touching a closed window, and stops
            // Dispose from disposing it again.
            _htmlDisplay = null;
        }
    }
}

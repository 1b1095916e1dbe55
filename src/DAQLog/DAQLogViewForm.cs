using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace DAQLog
{
    public partial class DAQLogViewForm : Form
    {
        /// <summary>
        /// Windows sends this message for device and media changes; WndProc filters it for volume
        /// arrival and removal.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;

        /// <summary>
        /// Both notification handles start as null in the constructor; nothing shown here sets
        /// them.
        /// </summary>
        unsafe void* hNotifyArrival;
        unsafe void* hNotifyRemoval;

        /// <summary>
        /// Both paths run base.Dispose in a finally block, so the base form is torn down even when
        /// releasing the detail views or explorer throws.
        /// </summary>
        protected override unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private SplashForm splash; 

        /// <summary>
        /// The splash form is shown before InitializeComponent so it is visible while the controls
        /// are built. If InitializeComponent throws, the base form is disposed before the exception
        /// propagates.
        /// </summary>
        public unsafe DAQLogViewForm()
        {
            //REM Handles for Drive changes.
            hNotifyArrival = (void*)0;
            hNotifyRemoval = (void*)0;

            bool initialized = false;
            try
            {
                splash = new SplashForm();
                if (splash != null)
                {
                    splash.Show();
                }

                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if ( !initialized )
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Clears the detail panel and picks a view by location type: 8 gets the device view, 4 the
        /// data store view, and any other type the generic view. A null location shows the splash
        /// screen instead.
        /// </summary>
        public void ShowLocationDetails(galsaren.LocationAdapter la)
        {
            DirectoryDetailSplit.Panel2.Controls.Clear();

            if ( details != null )
            {
                // The old detail view is disposed after it is taken out of the panel so it does
                // not stay parented while disposed.
                details.Dispose();
            }

            if ( la != null )
            {
                if ( la.Type == (int)galsaren.eLocationType.LoggerDevice )
                {
                    details = new USB1616LGRDeviceView(la);
                }
                else if ( la.Type == (int)galsaren.eLocationType.DataStore )
                {
                    details = new DataStoreView(la);
                }
                else 
                {
                    details = new LocationView(la);
                }

                DirectoryDetailSplit.Panel2.Controls.Add(details);
                // Dock is set after the view is added, so it fills Panel2 of the split container.
                details.Dock = DockStyle.Fill;
            }
            else
            {
                DirectoryDetailSplit.Panel2.Controls.Add( splashScreen );
            }
        }

        /// <summary>
        /// Runs under a wait cursor. A null item falls back to the current location, or to the
        /// splash screen when there is no location. Item types 1 and 2 get their own detail views.
        /// </summary>
        public void ShowDetails(galsaren.LocationItemAdapter lia)
        {
            using (galsaren.WaitCursor waitCursor = new galsaren.WaitCursor( this ) )
            {
                // A new settings file can only be created in a selected location whose type is not
                // 4.
                if ( curLoc() == null )
                {
                    newConfigToolStripButton.Enabled = false;
                }
                else if ( curLoc().Type == (int)galsaren.eLocationType.DataStore )
                {
                    newConfigToolStripButton.Enabled = false;
                }
                else
                {
                    newConfigToolStripButton.Enabled = true;
                }

                if ( lia == null )
                {
                    if ( curLoc() == null )
                    {
                        DirectoryDetailSplit.Panel2.Controls.Clear();

                        if ( details != null )
                        {
                            details.Dispose();
                        }
                        // Set to null so a later call does not dispose the same view a second
                        // time.
                        details = null;
                        DirectoryDetailSplit.Panel2.Controls.Add(splashScreen);
                        RefreshButtons();
                    }
                    else
                    {
                        ShowLocationDetails(curLoc());
                        RefreshButtons();
                    }
                }
                else
                {
                    //REM Display Details for Config Adapter
                    switch (lia.Type)
                    {
                        case 1:
                            ShowConfigDetails();
                            break;
                        case 2:
                            ShowDataDetails();
                            break;
                        // Types 4 and 8 show the details of the location that contains the item,
                        // not the item itself.
                        case 4:
                        case 8:
                            ShowLocationDetails(curLoc());
                            break;

                        default :
                            if ( curLoc() != null )
                            {
                                ShowLocationDetails(curLoc());
                            }
                            break;
                    }
                    RefreshButtons();
                }
            }

        }

        /// <summary>
        /// Puts the locations explorer into the left pane and the blank splash screen into the
        /// details pane, then closes the start-up splash form.
        /// </summary>
        private void DAQLogViewForm_Load(object sender, EventArgs e)
        {
            splashScreen = new UserControl();
            splashScreen.Dock = DockStyle.Fill;
            DirectoryDetailSplit.Panel2.Controls.Add(splashScreen);

            explorer = new LocationsExplorer();
            explorer.Parent = this;
            explorer.Dock = DockStyle.Fill;
            DirectoryDetailSplit.Panel1.Controls.Add(explorer);

            if (splash != null)
            {
                splash.Close();
                splash.Dispose();
                splash = null;
            }
            // Mono sizes an auto-sized tool strip panel to its tallest strip, which hides the
            // toolbar under the menu; a fixed-size panel takes the height of all its rows.
            toolStripContainer.TopToolStripPanel.AutoSize = false;
            RefreshButtons();
        }

        /// <summary>
        /// Closing the window asks to save a dirty settings file as File > Exit does (Exit asks
        /// before it closes, so its own close is not asked again), then the locations are saved.
        /// </summary>
        private void DAQLogViewForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason != CloseReason.ApplicationExitCall && explorer != null && curItem() != null
                && curItem().Type == (int)galsaren.eLocationItemType.Configs && curItem().Dirty)
            {
                string message = string.Format("Do you want to save changes to \n{0}?", curItem().DisplayName);
                if (MessageBox.Show(message, "Save Changes...", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    curItem().Save();
                }
            }
            galsaren.LocationAdapter.SaveLocations();
        }

        /// <summary>
        /// Shows a settings file as tabs of settings pages over the item's native configuration:
        /// description and logging options, acquisition and trigger, analog, counter and digital
        /// inputs, and log events. Every edit goes straight to the configuration and marks the item
        /// dirty; saving is File > Save.
        /// </summary>
        private unsafe void ShowConfigDetails()
        {
            galsaren.LocationItemAdapter lia = curItem();
            galsaren.lgr5300.USB1616LGRConfig* cfg;
            try
            {
                // The first access reads the settings from the .set file.
                cfg = lia.Config;
            }
            catch (System.Xml.XmlException)
            {
                ShowLocationDetails(curLoc());
                return;
            }
            ShowDetailTabs(
                ("Description", new DAQLog.lgr5300.DescPage(lia, cfg)),
                ("Acquisition", new DAQLog.lgr5300.DAQPage(cfg)),
                ("Analog Inputs", new DAQLog.lgr5300.AIPage(cfg)),
                ("Counter Inputs", new DAQLog.lgr5300.CIPage(cfg)),
                ("Digital Inputs", new DAQLog.lgr5300.DIPage(cfg)),
                ("Log Events", new DAQLog.lgr5300.EventPage(cfg)));
        }

        /// <summary>
        /// Replaces the detail view, as ShowLocationDetails does, with a tab for each page; the
        /// new view is returned.
        /// </summary>
        private UserControl ShowDetailTabs(params (string title, UserControl page)[] pages)
        {
            DirectoryDetailSplit.Panel2.Controls.Clear();
            if (details != null)
            {
                details.Dispose();
            }
            TabControl tabs = new TabControl();
            tabs.Dock = DockStyle.Fill;
            foreach ((string title, UserControl page) in pages)
            {
                TabPage tab = new TabPage(title);
                tab.AutoScroll = true;
                page.Dock = DockStyle.Fill;
                tab.Controls.Add(page);
                tabs.TabPages.Add(tab);
            }
            details = new UserControl();
            details.Controls.Add(tabs);
            DirectoryDetailSplit.Panel2.Controls.Add(details);
            details.Dock = DockStyle.Fill;
            return details;
        }

        /// <summary>
        /// Shows a data file: its native data log is read from the file, then the log page (source,
        /// start time, conversion target) and the settings it was recorded with sit in two tabs. The
        /// settings are those the data log holds (built from the file by DataLogReadFile). A file
        /// that cannot be read shows the location details instead. The data log is freed with the
        /// view.
        /// </summary>
        private unsafe void ShowDataDetails()
        {
            galsaren.lgr5300.USB1616LGRDataLog* dl = ReadDataLog(curItem().Path);
            if (dl == null)
            {
                ShowLocationDetails(curLoc());
                return;
            }

            galsaren.lgr5300.USB1616LGRConfig* cfg = global::Module1.GetConfig((boost.aac*)((byte*)dl + 560));
            UserControl view = ShowDetailTabs(
                ("Log", new DAQLog.lgr5300.LogPage(dl, cfg)),
                ("Settings", new DAQLog.lgr5300.SettingsPage((global::USB1616LGRDataLog*)dl, cfg)));
            IntPtr dataLog = (IntPtr)dl;
            view.Disposed += delegate { global::Module1.ReleaseDataLog((galsaren.lgr5300.USB1616LGRDataLog*)dataLog); };
        }

        private void DisposeManaged()
        {
            ReleaseResources();
        }

        /// <summary>
        /// Shared by both Dispose paths. The detail views are set to null so a repeated call skips
        /// them.
        /// </summary>
        private void ReleaseResources()
        {
            if (details != null)
            {
                details.Dispose();
                details = null;
            }

            if (splashScreen != null)
            {
                splashScreen.Dispose();
                splashScreen = null;
            }

            if (components != null)
            {
                components.Dispose();
            }

            if (explorer != null)
            {
                explorer.Dispose();
            }
        }

        //REM
        //REM Helper Functions to Minimize Calls
        //REM        

        protected galsaren.LocationAdapter curLoc()
        {
            return explorer.CurrentLocation;
        }

        protected galsaren.LocationItemAdapter curItem()
        {
            return explorer.CurrentItem;
        }

        protected List<galsaren.LocationItemAdapter> curItemList()
        {
            return explorer.CurrentItemList;
        }

        /// <summary>
        /// Recomputes every toolbar and menu state from the item and location types. -1 stands for
        /// no selection.
        /// </summary>
        protected void RefreshButtons()
        {
            //REM Get Item Type
            int itemType = curItem() != null ? curItem().Type : -1;

            //REM Get Location Type
            int locType = curLoc() != null ? curLoc().Type :  -1;

            //REM New Config File Button Enable
            addConfigStoreToolStripButton.Enabled = true;
            addDeviceStorageToolStripButton.Enabled = true;
            addDataStoreToolStripButton.Enabled = true;

            //REM Save Button Enable
            saveToolStripMenuItem.Enabled = itemType == (int)galsaren.eLocationItemType.Configs;
            saveToolStripButton.Enabled = itemType == (int)galsaren.eLocationItemType.Configs;

            //REM Save As Button Enable
            saveAsToolStripMenuItem.Enabled = (itemType != -1) && 
                                                ( itemType != 512);

            //REM Locate on Disk Button Enable
            locateToolStripButton.Enabled = locType != (int)galsaren.eLocationType.LoggerDevice;

            //REM New Config Button Enable
            newConfigToolStripButton.Enabled = (locType != (int)galsaren.eLocationType.DataStore) && (locType != -1);

            //REM Export Data Buttons Enable
            convertToolStripButton.Enabled = ( ((itemType == (int)galsaren.eLocationItemType.DataFile) ||
                                                (itemType == 512))
                                                && ((locType > 0) && (locType != (int)galsaren.eLocationType.ConfigStore)) );
            // The menu entry copies the toolbar button's state, so both always agree.
            exportToolStripMenuItem.Enabled = convertToolStripButton.Enabled;

            //REM Delete Item Button Enable
            deleteItemToolStripButton.Enabled = itemType != -1 && (locType != (int)galsaren.eLocationType.LoggerDevice);

            //REM Remove Location Enable
            removeLocationToolStripButton.Enabled = (locType != (int)galsaren.eLocationType.LoggerDevice)
                                                    && (locType != -1);

            //REM Deploy Settings Button Enable
            deploySettingsToolStripMenuItem.Enabled = 
                ( (itemType == (int)galsaren.eLocationItemType.Configs)
                &&  (locType != (int)galsaren.eLocationType.LoggerDevice)
                && (locType != (int)galsaren.eLocationType.CardReader) );

            // Kept in step with the menu entry so both deploy entry points are enabled together.
            deployToolStripButton.Enabled = deploySettingsToolStripMenuItem.Enabled;
        }

        #region OS Event Handlers
        /// <summary>
        /// Handles volume notifications only. Every message still falls through to base.WndProc,
        /// including those handled here.
        /// </summary>
        protected unsafe override void WndProc(ref Message m)
        {

            _DEV_BROADCAST_HDR* head;
            _DEV_BROADCAST_VOLUME* vol;

            if (m.Msg == WM_DEVICECHANGE)
            {
                head = (_DEV_BROADCAST_HDR*)((void*)m.LParam);
                if (head != null)
                {
                    // Reads the device type field at byte offset 4 of the broadcast header; only
                    // the value 2 is treated as volume information.
                    if (*(int*)((byte*)head + 4) == 2)
                    {
                        //REM Found volume info
                        vol = (_DEV_BROADCAST_VOLUME*)head;

                        //REM Doing something to a media changed to  a device
                        if ((*(ushort*)((byte*)vol + 16) & 1) != 0)
                        {
                            // 32768 is 0x8000 and 32772 is 0x8004. These are the arrival and
                            // removal codes that are passed on with true and false.
                            if (m.WParam.ToInt32() == 32768)
                            {
                                //REM New Device Arrival
                                explorer.OnRefreshLocation((char)global::Module1.OnDeviceBroadcast(head, true) + ":", true);
                            }
                            else if (m.WParam.ToInt32() == 32772)
                            {
                                //REM Device Removed
                                explorer.OnRefreshLocation((char)global::Module1.OnDeviceBroadcast(head, false) + ":", false);
                            }

                        }
                    }
                    // Device type 5 is a device interface: an attached or detached logger.
                    else if (*(int*)((byte*)head + 4) == 5)
                    {
                        if (m.WParam.ToInt32() == 32768)
                        {
                            explorer.OnDeviceArrival(head);
                        }
                        else if (m.WParam.ToInt32() == 32772)
                        {
                            explorer.OnDeviceRemoveComplete(head);
                        }
                    }
                }

            }

            base.WndProc(ref m);
        }

        #endregion

    }
}

/*
 * Shows two stacked lists: an upper, grouped list of locations (logger devices, SD drives,
 * settings folders and data folders) and a lower, virtual, owner-drawn list of the items in the
 * selected location. Selecting a location makes it currentLocation, sizes the items view to its
 * Items count and hooks its count-changed event. The items view then asks for rows through
 * RetrieveVirtualItem and CacheVirtualItems, which are served from a sliding cache of
 * ListViewItems built from LocationItemAdapters. Item selection fills currentItem and
 * currentItemList and calls parent.ShowDetails. Device and drive notices passed in by the hosting
 * form add, refresh and remove locations. Drag and drop copies items between locations and to or
 * from the file system.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using galsaren;

namespace DAQLog
{
    public partial class LocationsExplorer : UserControl
    {
        // image list indices
        private const int ImgFolderClosed = 0;
        /// <summary>
        /// The Img constants index locationsViewImageList, so they must keep matching the order in
        /// which InitializeComponent names its images. Indices 2, 3 and 7 exist in that list but
        /// are not used by any code in this file.
        /// </summary>
        private const int ImgFolderOpen = 1;
        private const int ImgLoggerDevice = 4;
        private const int ImgConfigItem = 5;
        private const int ImgSDCard = 6;
        private const int ImgDataItem = 8;

        // item types at or above this value are nodes
        private const int NodeItemTypeMin = 256;

        /// <summary>
        /// Value of the device-type field in a broadcast header for interface notices.
        /// OnDeviceArrival and OnDeviceRemoveComplete compare against it, and Load puts it in the
        /// registration filter.
        /// </summary>
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;

        // The shell32/user32 calls go to the device-notification stand-in (stubs/DeviceNotifications.cs).
        private static bool SHChangeNotifyDeregister(uint hNotify) => global::Module1.SHChangeNotifyDeregister(hNotify);

        /// <summary>
        /// Receives the raw handle that LocationsExplorer_Load stored. Dispose calls it once and
        /// then nulls the field, so a second Dispose skips it.
        /// </summary>
        private static unsafe bool UnregisterDeviceNotification(void* handle) => global::Module1.UnregisterDeviceNotification(handle);

        /// <summary>
        /// Zero means no shell change registration is held. Dispose deregisters only when the value
        /// is nonzero and then sets it back to zero.
        /// </summary>
        private uint shChangeNotifyH = 0;
        /// <summary>
        /// Set by LocationsExplorer_Load from the registration call. A null value means there is
        /// nothing to unregister.
        /// </summary>
        private unsafe void* hNotifyArrival;

        /// <summary>
        /// The hosting form. It must be assigned before the control loads, because Load takes its
        /// Handle and most selection paths call its ShowDetails without a null check.
        /// </summary>
        private DAQLogViewForm parent;
        // location groups
        private ListViewGroup deviceGroup;
        private ListViewGroup devStoreGroup;
        private ListViewGroup configGroup;
        private ListViewGroup dataGroup;

        /// <summary>
        /// Filled by LocationsView_InitLocations from LocationAdapter.Locations() and scanned by
        /// FindLocations. It is null until Load runs and again after Dispose, so FindLocations
        /// would throw a NullReferenceException in either state.
        /// </summary>
        private List<LocationAdapter> locations = null;
        /// <summary>
        /// The adapter whose items the lower list shows. Every items-view handler indexes
        /// currentLocation.Items with list-view indices, so VirtualListSize must track this
        /// adapter's Items.Count.
        /// </summary>
        private LocationAdapter currentLocation = null;
        /// <summary>
        /// The item shown in the details pane. The selection handlers keep it equal to the first
        /// entry of currentItemList, or null when nothing is selected.
        /// </summary>
        private LocationItemAdapter currentItem = null;
        /// <summary>
        /// Adapters of the selected rows, without duplicates. It is rebuilt from SelectedIndices by
        /// the selection handlers and edited one entry at a time on Ctrl-click.
        /// </summary>
        private List<LocationItemAdapter> currentItemList = new List<LocationItemAdapter>();

        private SplitContainer LocationsItemsSplit;
        private System.Windows.Forms.ListView locationsView;
        private System.Windows.Forms.ColumnHeader locationsNameCol;
        private System.Windows.Forms.ContextMenuStrip locationsMenu;
        private System.Windows.Forms.ListView itemsView;
        private System.Windows.Forms.ColumnHeader itemsNameCol;
        /// <summary>
        /// Built rows for the item indices from _itemsCacheStartIndex up to, but not including,
        /// _itemsCacheEndIndex. Slot k holds row _itemsCacheStartIndex + k.
        /// </summary>
        private List<ListViewItem> _itemsCache = new List<ListViewItem>();
        private int _itemsCacheStartIndex = 0;
        private int _itemsCacheEndIndex = 0;
        /// <summary>
        /// Upper bound on cached rows. itemsView_ClientSizeChanged raises it when the view grows
        /// and never lowers it.
        /// </summary>
        private int _itemsCacheMaxCount = 32;
        /// <summary>
        /// A one-entry memo for GetItemsViewLVI, where -1 means empty. It is reset whenever row
        /// text or row order may have changed.
        /// </summary>
        private int _lastItemIndex = -1;
        private ListViewItem _lastItemLVI = null;

        /// <summary>
        /// The adapters being dragged out of itemsView. It stays filled only while DoDragDrop
        /// blocks, which lets LocationsView_DragDrop copy adapters directly instead of file names.
        /// </summary>
        private List<LocationItemAdapter> _dragList = new List<LocationItemAdapter>();
        /// <summary>
        /// If InitializeComponent, the reflection call or group setup throws, committed stays false
        /// and base.Dispose(true) releases the partly built control before the exception propagates
        /// to the caller.
        /// </summary>
        unsafe public LocationsExplorer()
        {
            PropertyInfo doubleBufferPropertyInfo = null;
            bool committed = false;
            try
            {
                // This call is required by the Windows.Forms Designer.
                InitializeComponent();

                // set double buffering for the items view
                doubleBufferPropertyInfo = typeof(ListView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance);
                // DoubleBuffered is protected on ListView, so it is reached through reflection.
                // With buffering on, the owner-drawn rows repaint without flicker.
                doubleBufferPropertyInfo.SetValue(itemsView, true, null);

                // The groups must exist before LocationsView_InitLocations assigns location items
                // to them during Load.
                LocationsView_InitGroups();
                committed = true;
            }
            finally
            {
                if (!committed)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Declared without new, so it hides Control.Parent only when the control is used through a
        /// LocationsExplorer reference. It returns the form set by the host, not the container
        /// control.
        /// </summary>
        public DAQLogViewForm Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        public LocationAdapter CurrentLocation
        {
            get
            {
                return currentLocation;
            }
        }

        public LocationItemAdapter CurrentItem
        {
            get
            {
                return currentItem;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later selection changes, and
        /// any change they make alters the control's state.
        /// </summary>
        public List<LocationItemAdapter> CurrentItemList
        {
            get
            {
                return currentItemList;
            }
        }

        /// <summary>
        /// Drops every cached row and the memo, so the next RetrieveVirtualItem builds rows anew
        /// from currentLocation.Items. It must follow any change to the order or count of Items.
        /// VirtualListSize is left untouched, so callers set it themselves.
        /// </summary>
        public void ItemsCacheClear()
        {
            _itemsCacheStartIndex = 0;
            _itemsCacheEndIndex = 0;
            _itemsCache.Clear();
            _lastItemIndex = -1;
            this._lastItemLVI = null;
        }

        /// <summary>
        /// Runs from Dispose(true). Notifications are unregistered before the lists and adapters
        /// are cleared. LocationAdapter.Destroy is static, so it acts on adapters as a whole and
        /// not only on this control's.
        /// </summary>
        unsafe void Dispose()
        {
            // unregister change notify and/or device arrival monitoring
            if (shChangeNotifyH != 0)
            {
                SHChangeNotifyDeregister(shChangeNotifyH);
                shChangeNotifyH = 0;
            }
            if (hNotifyArrival != null)
            {
                UnregisterDeviceNotification(hNotifyArrival);
                hNotifyArrival = null;
            }

            // clear data
            itemsView.VirtualListSize = 0;
            // ListView.Clear removes the columns as well as the items, so the locations view is
            // left with nothing to show.
            locationsView.Clear();
            currentItemList.Clear();

            if (components != null)
            {
                components.Dispose();
            }
            currentLocation = null;
            currentItem = null;
            locations = null;

            // After this call the adapters in locations must not be used; the fields that referred
            // to them have just been set to null.
            LocationAdapter.Destroy();

            // This undoes the header-draw hook and the image lists set up in
            // LocationsView_InitLocations, and clears the item cache once more.
            ListView_Uninitialize();
        }

        /// <summary>
        /// Builds the four groups that LocationsView_InitLocations and the add methods place items
        /// into. The group objects are kept in fields, and locations are matched to them by type,
        /// not by name.
        /// </summary>
        protected void LocationsView_InitGroups()
        {
            // device groups
            deviceGroup = new ListViewGroup("Logger Devices", HorizontalAlignment.Left);
            deviceGroup.Header = "Logger Devices";
            deviceGroup.Name = "Devices";
            this.locationsView.Groups.Add(deviceGroup);

            // device storage groups
            devStoreGroup = new ListViewGroup("SD Drives", HorizontalAlignment.Left);
            devStoreGroup.Header = "SD Drives";
            devStoreGroup.Name = "DeviceStorage";
            this.locationsView.Groups.Add(devStoreGroup);

            // config groups
            configGroup = new ListViewGroup("Logger Settings Folders", HorizontalAlignment.Left);
            configGroup.Header = "Logger Settings Folders";
            configGroup.Name = "ConfigStores";
            this.locationsView.Groups.Add(configGroup);

            // data groups
            dataGroup = new ListViewGroup("Data File Folders", HorizontalAlignment.Left);
            dataGroup.Header = "Data File Folders";
            dataGroup.Name = "DataStores";
            this.locationsView.Groups.Add(dataGroup);
        }

        /// <summary>
        /// Lists the locations, then registers the main window for device-interface notices, which
        /// announce loggers as they are attached and detached; Dispose unregisters it.
        /// </summary>
        private unsafe void LocationsExplorer_Load(object sender, EventArgs e)
        {
            // Locations are listed first, so the auto-selection at the end of
            // LocationsView_InitLocations has already loaded the items view before any device
            // notice can arrive.
            LocationsView_InitLocations();
            // An eight-int block on the stack, of which only the first two ints are set here. It
            // lasts only for the duration of this call.
            int* filter = stackalloc int[8];
            filter[0] = 32;
            filter[1] = DBT_DEVTYP_DEVICEINTERFACE;
            // The handle is kept in hNotifyArrival so Dispose can unregister it. parent.Handle
            // forces the form's window handle to exist if it does not yet.
            hNotifyArrival = global::Module1.RegisterDeviceNotification((void*)parent.Handle, filter, 0u);
        }

        /// <summary>Undoes what LocationsView_InitLocations hooked up on the two lists.</summary>
        private void ListView_Uninitialize()
        {
            // Removing a handler that was never added does nothing, so this is harmless if
            // LocationsView_InitLocations never ran.
            itemsView.DrawColumnHeader -= new DrawListViewColumnHeaderEventHandler(itemsView_DrawColumnHeader);
            this.locationsView.SmallImageList = null;
            this.locationsView.LargeImageList = null;
            this.itemsView.StateImageList = null;
            ItemsCacheClear();
        }

        /// <summary>
        /// Adds one row per location and colours it by IsReady: normal text when ready, grey when
        /// not. The type decides the group and image; a type outside the four cases keeps the
        /// closed-folder image and no group.
        /// </summary>
        protected void LocationsView_InitLocations()
        {
            ListViewItem lvi = null;
            LocationAdapter la = null;

            // set the image list
            this.locationsView.SmallImageList = locationsViewImageList;
            this.locationsView.LargeImageList = locationsViewImageList;

            this.itemsView.StateImageList = locationsViewImageList;

            itemsView.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(itemsView_DrawColumnHeader);

            // Gets the list of locations
            locations = LocationAdapter.Locations();

            // loop over the available locations
            foreach (LocationAdapter loc in locations)
            {
                // Create the device list item
                lvi = new ListViewItem(loc.Name, ImgFolderClosed);
                lvi.Tag = loc;
                if (loc.IsReady)
                {
                    lvi.ForeColor = SystemColors.WindowText;
                }
                else
                {
                    lvi.ForeColor = SystemColors.GrayText;
                }
                lvi.ToolTipText = loc.Hint;

                // set the group
                switch (loc.Type)
                {
                    case (int)eLocationType.CardReader:
                        lvi.Group = devStoreGroup;
                        lvi.ImageIndex = ImgSDCard;
                        break;
                    case (int)eLocationType.ConfigStore:
                        lvi.Group = configGroup;
                        lvi.ImageIndex = ImgFolderClosed;
                        break;
                    case (int)eLocationType.DataStore:
                        lvi.Group = dataGroup;
                        lvi.ImageIndex = ImgFolderClosed;
                        break;
                    case (int)eLocationType.LoggerDevice:
                        lvi.Group = deviceGroup;
                        lvi.ImageIndex = ImgLoggerDevice;
                        break;
                }

                // add the new lvi to the list
                locationsView.Items.Add(lvi);
            }

            // With no locations, nothing is selected below, so the details pane is cleared here
            // instead.
            if (locationsView.Items.Count < 1)
            {
                // this will clear the details tab
                parent.ShowDetails( null );
            }

            // Selects the first ready location in list order. Setting Selected raises
            // LocationsView_SelectedIndexChanged, which loads that location's items. If none is
            // ready, nothing is selected and the items view stays empty.
            foreach (ListViewItem lvi2 in locationsView.Items)
            {
                if (((LocationAdapter)lvi2.Tag).IsReady)
                {
                    lvi2.Selected = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a row for one adapter. The indent is taken from Level. The state image is the
        /// open folder for an expanded node, the closed folder for a collapsed node, and none for a
        /// leaf.
        /// </summary>
        protected ListViewItem itemsView_MakeLVIFromLIA(LocationItemAdapter lia)
        {
            ListViewItem lvi = null;

            lvi = new ListViewItem();
            lvi.Text = lia.DisplayName;
            lvi.ToolTipText = lia.Hint;
            lvi.Tag = lia;
            lvi.IndentCount = lia.Level;
            if (lia.IsExpanded)
            {
                lvi.StateImageIndex = ImgFolderOpen;
            }
            else if (lia.IsNode)
            {
                lvi.StateImageIndex = ImgFolderClosed;
            }

            // Removing before adding keeps exactly one subscription, because delegates to the same
            // method on the same target compare equal. Rows are rebuilt many times as the cache
            // slides, and each rebuild would otherwise add another call to UpdateItemsNames.
            lia.OnDisplayNameChanged -= new DisplayNameChangedEventHandler(UpdateItemsNames);
            lia.OnDisplayNameChanged += new DisplayNameChangedEventHandler(UpdateItemsNames);

            return lvi;
        }

        /// <summary>
        /// Returns the row for itemIndex, where topIndex is the first index held in the cache. The
        /// memo is checked first, then the cache, and otherwise a fresh row is built and not kept
        /// in the cache. For example, with the cache starting at 10, item 14 is slot 4, and item 60
        /// outside a 32-row cache is built fresh.
        /// </summary>
        protected ListViewItem GetItemsViewLVI(int itemIndex, int topIndex)
        {
            int index;
            ListViewItem lvi = null;
            LocationItemAdapter lia = null;

            // Negative indices return null, which leaves the list view without a row for that
            // request.
            if (itemIndex < 0 || topIndex < 0)
            {
                return null;
            }

            index = itemIndex - topIndex;
            if (_lastItemIndex == itemIndex)
            {
                return _lastItemLVI;
            }

            // get the adapter in the internal list
            lia = currentLocation.Items[itemIndex];

            // This bound check also rejects an item that lies before the cache start, where index
            // would be negative.
            if (index > -1 && index < _itemsCache.Count)
            {
                lvi = ((ListViewItem)_itemsCache[index]);
                _lastItemLVI = lvi;
                _lastItemIndex = itemIndex;
            }
            else
            {
                // put it into a lvi object
                _lastItemLVI = itemsView_MakeLVIFromLIA(lia);
                _lastItemIndex = itemIndex;
            }

            return _lastItemLVI;
        }

        /// <summary>
        /// Setter overload; itemsView_ClientSizeChanged raises the value as the view grows. The
        /// getter below is the form that the cache code reads.
        /// </summary>
        protected void ItemsCacheMaxCount(int max)
        {
            _itemsCacheMaxCount = max;
        }
        protected int ItemsCacheMaxCount()
        {
            return _itemsCacheMaxCount;
        }

        /// <summary>
        /// Applies an availability change for the location whose Path equals path exactly, using
        /// ordinal, case-sensitive string equality. A known location gets its colour, label and
        /// items refreshed. An unknown path that has become available may be added as a new SD
        /// drive location. An unknown path that is unavailable is ignored.
        /// </summary>
        internal protected unsafe void OnRefreshLocation(string path, [MarshalAs(UnmanagedType.U1)] bool isAvailable)
        {
            string labelName = "";
            string driveLetter = "";
            ListViewItem lvi = null;
            LocationAdapter newla = null;
            ListViewItem found = null;
            LocationAdapter la = null;

            // find the one
            foreach (ListViewItem lvi2 in locationsView.Items)
            {
                la = (LocationAdapter)lvi2.Tag;
                if (path == (la.Path))
                {
                    found = lvi2;
                    lvi = lvi2;
                    break;
                }
            }

            // If no row matched, la still refers to the last row checked, so la is only used when
            // found is set.
            if (found != null)
            {
                // update the location availablity
                la.IsReady = isAvailable;

                // check if the drive isn't ready
                if (la.IsReady)
                {
                    lvi.ForeColor = SystemColors.WindowText;
                    // The selected location came back, so the rows are rebuilt from scratch. For
                    // example, a location reporting 12 items after the drive reappears gets
                    // VirtualListSize 12 and an empty cache.
                    if (lvi.Selected)
                    {
                        // clear items list and details
                        ItemsCacheClear();
                        currentItemList.Clear();
                        currentItem = null;

                        // repopulate it with the new one
                        int n = la.Items.Count;
                        itemsView.VirtualListSize = n;
                    }
                }
                else
                {
                    lvi.ForeColor = SystemColors.GrayText;
                    // The selected location went away. Its rows are emptied and the selection
                    // moves to the row above, or to row 1 when it was row 0 and another row
                    // exists. Selecting that row loads its items through
                    // LocationsView_SelectedIndexChanged.
                    if (lvi.Selected)
                    {
                        int index = lvi.Index;
                        itemsView.VirtualListSize = 0;
                        lvi.Selected = false;
                        if (index > 0)
                        {
                            index--;
                            this.locationsView.Items[index].Selected = true;
                        }
                        else if (this.locationsView.Items.Count > 1)
                        {
                            index++;
                            this.locationsView.Items[index].Selected = true;
                        }
                    }
                }
                // The label is re-read because the adapter's Name may change along with its
                // readiness.
                lvi.Text = la.Name;
            }
            else if (isAvailable )
            {
                // Only ready removable drives with a FAT-family file system are added as SD drive
                // locations; the drive record is read as AddDeviceStorage reads it.
                _DRIVE_INFO_* di = ReadRemovableDrive(path);
                if (di != null)
                {
                    // The label and the second string, read at the record's fixed offset, are
                    // copied into managed strings before DriveInfoDeletingDestructor releases the
                    // record. di must not be read after that call.
                    labelName = new string(StdStringToCStr(di));
                    driveLetter = new string(StdStringToCStr(((byte*)di) + 0x1C));
                    global::Module1.DriveInfoDeletingDestructor(di, 1u);
                    newla = LocationAdapter.Create(labelName, driveLetter, (int)eLocationType.CardReader);
                    if (newla != null)
                    {
                        // The new SD drive row is added but not selected, and it gets no tooltip,
                        // unlike the rows added by LocationsView_InitLocations.
                        lvi = new ListViewItem(newla.Name, ImgSDCard);
                        lvi.Group = devStoreGroup;
                        lvi.Tag = newla;
                        locationsView.Items.Add(lvi);
                    }
                }
            }
        }

        /// <summary>
        /// Adds a logger device location for an interface arrival notice. Null headers and other
        /// device types are ignored. The new row is marked ready and selected, so its items load at
        /// once.
        /// </summary>
        internal protected unsafe void OnDeviceArrival(_DEV_BROADCAST_HDR* phdr)
        {
            ListViewItem lvi = null;
            _DEV_BROADCAST_DEVICEINTERFACE_A* pdi = null;
            LocationAdapter la = null;
            string usbPath = null, serialno = null;

            if (phdr == null)
            {
                return;
            }

            if (DBT_DEVTYP_DEVICEINTERFACE == (*phdr).dbch_devicetype)
            {
                // This is the device notification we're interested in
                pdi = (_DEV_BROADCAST_DEVICEINTERFACE_A*)phdr;
                // The path is first read as single-byte text at a fixed offset. A UTF-16 path
                // whose characters are ASCII has a zero second byte, so the single-byte read stops
                // after one character. That length falls below the record's size less its header,
                // so the path is read again as wide characters.
                usbPath = new string((sbyte*)pdi + 28);
                if ((uint)usbPath.Length < (uint)((*pdi).dbcc_size - 32) /* - size of header */)
                {
                    usbPath = new string((char*)((byte*)pdi + 28));
                }

                // Every arriving device is created with this same fixed serial text. The location
                // is told apart by its path, which OnDeviceRemoveComplete matches on.
                serialno = "OM-LGR-5329";

                la = LocationAdapter.Create(serialno, usbPath, (int)eLocationType.LoggerDevice);
                if (la != null)
                {
                    la.IsReady = true;
                    lvi = new ListViewItem(la.Name, ImgLoggerDevice);
                    lvi.Group = deviceGroup;
                    lvi.Tag = la;
                    lvi.ToolTipText = la.Hint;
                    locationsView.Items.Add(lvi);
                    // Selecting the new row raises LocationsView_SelectedIndexChanged, which makes
                    // the device the current location.
                    lvi.Selected = true;
                }
            }
        }

        /// <summary>
        /// Removes the logger location whose path matches the notice, ignoring case. If that
        /// location is the current one, the selection first moves to a neighbouring row so the
        /// items view is reloaded or emptied before the adapter is removed.
        /// </summary>
        internal protected unsafe void OnDeviceRemoveComplete(_DEV_BROADCAST_HDR* phdr)
        {
            ListViewItem found = null;
            int prevIndex;
            _DEV_BROADCAST_DEVICEINTERFACE_A* pdi = null;
            LocationAdapter la = null;
            string usbPath = null;

            if (phdr == null)
            {
                return;
            }

            if (DBT_DEVTYP_DEVICEINTERFACE == (*phdr).dbch_devicetype)
            {
                // This is the device notification we're interested in
                pdi = (_DEV_BROADCAST_DEVICEINTERFACE_A*)phdr;
                usbPath = new string((sbyte*)pdi + 28);
                if ((uint)usbPath.Length < (uint)((*pdi).dbcc_size - 32) /* - size of header */)
                {
                    usbPath = new string((char*)((byte*)pdi + 28));
                }

                // find client in the device list view
                foreach (ListViewItem lvi in locationsView.Items)
                {
                    la = (LocationAdapter)lvi.Tag;
                    // string.Compare with ignoreCase true, so paths that differ only in letter
                    // case still match.
                    if(string.Compare(la.Path, usbPath, true) == 0)
                    {
                        found = lvi;
                        break;
                    }
                }

                // select the next one down the list.
                if ( (found != null) && (la == currentLocation) )
                {
                    // The selection goes to the row above, or to row 1 when the removed row is row
                    // 0. For example, removing row 0 of three selects row 1, which becomes row 0
                    // once found is removed. If no such row exists, the row is deselected, which
                    // empties the items view.
                    prevIndex = found.Index;
                    if (prevIndex > 0)
                    {
                        prevIndex--;
                    }
                    else
                    {
                        prevIndex = 1;
                    }

                    if (locationsView.Items.Count > prevIndex)
                    {
                        locationsView.Items[prevIndex].Selected = true;
                    }
                    else
                    {
                        found.Selected = false;
                    }
                }
                if (found != null)
                {
                    // The row is removed before its adapter, and the adapter is removed through
                    // the static LocationAdapter.Remove.
                    locationsView.Items.Remove(found);
                    LocationAdapter.Remove(la);
                }
            }
        }

        #region lvoLocations Controls
        private void LocationsView_ClientSizeChanged(object sender, EventArgs e)
        {
            // The single column is kept as wide as the client area, so names use the full width.
            this.locationsNameCol.Width = this.locationsView.ClientSize.Width;
        }

        private void itemsView_ClientSizeChanged(object sender, EventArgs e)
        {
            // The column follows the width, and the cache limit follows the height.
            this.itemsNameCol.Width = itemsView.ClientSize.Width;

            // Rows are taken to be 16 pixels tall; both branches give 16.
            int n = (0 == 16)
                ? 16 
                : 16;
            int numberShown = 0;
            int height = itemsView.ClientSize.Height;
            // height / n is integer division, and adding 0.8 never reaches the next whole number
            // before truncation. So 500 pixels gives 31 rows, and 600 pixels gives 37.
            numberShown = (int)(0.8 + (height / n));
            if (numberShown > ItemsCacheMaxCount())
            {
                // The limit is raised only when more rows fit than it allows, and it is set 50%
                // above the visible count. For example, 37 visible rows against a limit of 32
                // gives 55.
                ItemsCacheMaxCount((int)(1.5 * numberShown));
            }
        }

        /// <summary>
        /// Switches the items view to the selected location, or empties it when nothing is
        /// selected. Earlier locations stay subscribed to UpdateItemsCount when the selection moves
        /// directly, and that handler ignores senders other than currentLocation.
        /// </summary>
        private void LocationsView_SelectedIndexChanged(object sender, EventArgs e)
        {
            int n;
            ListViewItem lvi = null;
            LocationAdapter la = null;

            // Empty selection: item selection is cleared, the view is scrolled to the top while
            // rows still exist, the size drops to 0, and the current location stops reporting
            // count changes.
            if (locationsView.SelectedItems.Count < 1)
            {
                if (this.itemsView.SelectedIndices.Count > 0)
                {
                    this.itemsView.SelectedIndices.Clear();
                }
                if (itemsView.VirtualListSize > 0)
                {
                    itemsView.EnsureVisible(0);
                }
                itemsView.VirtualListSize = 0;

                if (currentLocation != null)
                {
                    currentLocation.OnItemsCountChanged -= new LocationItemsCountChangedHandler(UpdateItemsCount);
                }

                ItemsCacheClear();
                currentItemList.Clear();
                currentItem = null;
                return;
            }

            using (WaitCursor wc = new WaitCursor(this))
            {
                lvi = locationsView.SelectedItems[0];

                if (lvi.Tag == null)
                {
                    return;
                }

                la = (LocationAdapter)lvi.Tag;

                if (itemsView.SelectedIndices.Count != 0)
                {
                    itemsView.SelectedIndices.Clear();
                }

                currentLocation = la;
                currentItem = null;
                currentItemList.Clear();
                // Removing before adding keeps one subscription when the same location is selected
                // again.
                currentLocation.OnItemsCountChanged -= new LocationItemsCountChangedHandler(UpdateItemsCount);
                currentLocation.OnItemsCountChanged += new LocationItemsCountChangedHandler(UpdateItemsCount);

                n = currentLocation.Items.Count;
                // The size is only raised here. It is lowered by the empty-selection branch above
                // and by the count and refresh handlers.
                if (n > itemsView.VirtualListSize)
                {
                    itemsView.VirtualListSize = n;
                    itemsView.Invalidate();
                }

                if (n > 0)
                {
                    // Selecting row 0 raises the items-view selection handlers, which set
                    // currentItem and fill the details pane.
                    itemsView.SelectedIndices.Add(0);
                }
                else
                {
                    // no settings, switch to misc tab page
                    parent.ShowDetails(null);
                }
            }
        }

        private void itemsView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With Ctrl held, selection is tracked by itemsView_MouseClick instead, so this
            // handler leaves currentItemList alone.
            if (Control.ModifierKeys == Keys.Control)
            {
                // ignore it, this event is because we're multi-selecting.
                return;
            }
            if ((itemsView.SelectedIndices.Count < 1) || currentLocation == null)
            {
                this.currentItem = null;
                this.currentItemList.Clear();
                parent.ShowDetails(null);
            }
            else
            {
                bool foundLIA = false;

                this.currentItemList.Clear();

                // currentItemList is rebuilt in SelectedIndices order, skipping null and repeated
                // adapters. The details pane is refreshed only when the old currentItem is no
                // longer selected. For example, if rows 3 and 5 are selected and currentItem is
                // row 5's adapter, nothing changes. If row 5 is dropped, currentItem becomes row
                // 3's adapter.
                foreach (int index in itemsView.SelectedIndices)
                {
                    LocationItemAdapter lia = currentLocation.Items[index];
                    if (lia != null && currentItemList.Contains(lia) == false)
                    {
                        currentItemList.Add(lia);
                    }
                    if (currentItem == lia)
                    {
                        foundLIA = true;
                    }
                }
                if (foundLIA == false)
                {
                    this.currentItem = null;
                    if (currentItemList.Count > 0)
                    {
                        this.currentItem = currentItemList[0];
                    }
                    parent.ShowDetails(currentItem);
                }
            }
        }

        private void itemsView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            int itemIndex = e.ItemIndex;
            // The cache start is passed as the top index, so GetItemsViewLVI can turn the row
            // index into a cache slot.
            e.Item = GetItemsViewLVI(itemIndex, _itemsCacheStartIndex);
        }

        /// <summary>
        /// Slides the row cache to cover the range the list view is about to draw. A request inside
        /// the cached range returns at once. A request starting before the cache prepends rows.
        /// Otherwise rows are appended, or the first block is filled when the cache is empty. Rows
        /// beyond the limit are cut from the far end.
        /// </summary>
        private void itemsView_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            int endIndex, startIndex, trimCount, insertStart, insertEnd;
            int currentItemCount;

            List<ListViewItem> newList = null;
            ListViewItem lvi;

            // The list view can report negative indices when it has no rows, and such a request is
            // ignored.
            if (e.StartIndex < 0 || e.EndIndex < 0)
            {
                return;
            }

            // check if this fits in the current range, chop it off if it starts at the
            // beginning of the requested range and ends at the end
            // otherwise remove the whole cache and rebuild from scratch
            if (e.StartIndex >= _itemsCacheStartIndex && e.EndIndex < _itemsCacheEndIndex)
            {
                // goodness
                return;
            }

            using (WaitCursor wc = new WaitCursor(this))
            {
                if (e.StartIndex < _itemsCacheStartIndex)
                {
                    // Hscrollbar set to the left
                    endIndex = _itemsCacheStartIndex - e.StartIndex;
                    if (endIndex > ItemsCacheMaxCount())
                    {
                        endIndex = ItemsCacheMaxCount();
                    }

                    trimCount = endIndex - ItemsCacheMaxCount() + _itemsCache.Count;
                    if (trimCount > 0)
                    {
                        // only trim off the count being left off
                        foreach (ListViewItem temp in _itemsCache.GetRange(_itemsCache.Count - trimCount, trimCount))
                        {
                            // Rows leaving the cache lose their Tag, so they no longer refer to
                            // their adapter.
                            temp.Tag = null;
                        }

                        _itemsCache.RemoveRange(_itemsCache.Count - trimCount, trimCount);
                    }

                    // Construct the new list.
                    newList = new List<ListViewItem>(endIndex);
                    // cache the new ones
                    for (int change = 0; change < endIndex; change++)
                    {
                        // make new lvi
                        LocationItemAdapter lia = currentLocation.Items[change + e.StartIndex];
                        lvi = itemsView_MakeLVIFromLIA(lia);
                        newList.Add(lvi);
                    }

                    //Insert the new items
                    _itemsCache.InsertRange(0, newList);

                    _itemsCacheStartIndex = e.StartIndex;
                    _itemsCacheEndIndex = _itemsCacheStartIndex + _itemsCache.Count;
                    return;
                }
                else
                {
                    //Hscrollbar moved right
                    if (_itemsCache.Count == 0)
                    {
                        endIndex = currentLocation.Items.Count;
                        if (endIndex > ItemsCacheMaxCount())
                        {
                            endIndex = ItemsCacheMaxCount();
                        }

                        for (int change = 0; change < endIndex; change++)
                        {
                            // make new lvi
                            LocationItemAdapter lia = currentLocation.Items[change];
                            lvi = itemsView_MakeLVIFromLIA(lia);
                            _itemsCache.Add(lvi);
                        }
                        _itemsCacheStartIndex = 0;
                        _itemsCacheEndIndex = endIndex;
                        return;
                    }
                    currentItemCount = currentLocation.Items.Count;

                    // startIndex is the number of rows to append so the cache ends at e.EndIndex,
                    // capped at the limit. For example, with rows 0 to 31 cached and a request for
                    // 10 to 40: 9 rows are added, rows 0 to 8 are trimmed, rows 32 to 40 are
                    // appended, and the range becomes 9 to 40.
                    startIndex = e.EndIndex - _itemsCacheEndIndex + 1;
                    if (startIndex > ItemsCacheMaxCount())
                    {
                        startIndex = ItemsCacheMaxCount();
                    }
                    // After a far jump the cap makes trimCount equal to the whole cache. For
                    // example, with rows 0 to 31 cached and a request for 100 to 120: all 32 rows
                    // go, rows 89 to 120 are built, and the range becomes 89 to 120, which covers
                    // the request.
                    trimCount = startIndex - ItemsCacheMaxCount() + _itemsCache.Count;

                    if (trimCount > 0)
                    {
                        if (_itemsCacheStartIndex < 0)
                        {
                            _itemsCacheStartIndex = 0;
                        }

                        foreach (ListViewItem temp in _itemsCache.GetRange(0, trimCount))
                        {
                            temp.Tag = null;
                        }

                        // Remove objects from the start of the cache.
                        _itemsCache.RemoveRange(0, trimCount);
                    }

                    // New rows are counted back from e.EndIndex, so the last one added is the last
                    // requested row.
                    insertStart = e.EndIndex - startIndex + 1;

                    // Add objects to the end of the cache.
                    for (int change = 0; change < startIndex; change++)
                    {
                        // Indices past the location's item count are not built, so the appended
                        // block can be shorter than startIndex.
                        if ((change + insertStart) >= currentItemCount)
                        {
                            break;
                        }
                        LocationItemAdapter lia = currentLocation.Items[change + insertStart];
                        lvi = itemsView_MakeLVIFromLIA(lia);
                        _itemsCache.Add(lvi);
                    }
                    _itemsCacheEndIndex = e.EndIndex + 1;
                    // The start is derived from the end and the cache size, which keeps slot k
                    // equal to row start + k.
                    _itemsCacheStartIndex = _itemsCacheEndIndex - _itemsCache.Count;
                }
            }
        }

        /// <summary>
        /// Handles a display-name change raised by an adapter. The memo is dropped so the renamed
        /// row is not served stale. A cached row gets its new text and only its rectangle is
        /// redrawn. Rows outside the cache pick up the name when they are next built. Nothing
        /// happens while no item is current.
        /// </summary>
        private void UpdateItemsNames(object sender, string newName)
        {
            if (currentLocation == null || currentItem == null)
            {
                return;
            }

            _lastItemIndex = -1;

            // A sender that is not a LocationItemAdapter falls back to the current item.
            LocationItemAdapter renamed = (sender as LocationItemAdapter) ?? currentItem;
            int i = currentLocation.IndexOf(renamed);
            if (i >= _itemsCacheStartIndex && i < _itemsCacheEndIndex)
            {
                ListViewItem lvi = _itemsCache[i - _itemsCacheStartIndex];
                lvi.Text = renamed.DisplayName;
                Rectangle b = lvi.Bounds;
                itemsView.Invalidate(b);
            }
        }

        /// <summary>
        /// Count changes from locations other than the displayed one are ignored. The displayed
        /// one has new rows, so its cached items are dropped.
        /// </summary>
        private void UpdateItemsCount(object sender, int newCount)
        {
            // UpdateItemsCount is subscribed to each location once it has been selected, so the
            // sender filter below is what limits it to the displayed one.
            LocationAdapter la = (LocationAdapter)sender;

            if (la != currentLocation)
            {
                return;
            }

            ItemsCacheClear();
            // The memo and cache were cleared first, so rows at the new size are all built afresh.
            itemsView.VirtualListSize = newCount;
            itemsView.Invalidate();
        }

        #region Items Context Menu IDH_MENU_ITEMSCONTEXT
        private void AddItem_Click(object sender, EventArgs e)
        {
            AddNewConfig();
        }

        /// <summary>
        /// Removes the selected items from the current location. The first selected index and its
        /// level are the starting point. If any selected row is deeper than the row before it, the
        /// call returns without removing anything. For example, levels 0 then 1 abort, while 1 then
        /// 0 go ahead. At least one row must be selected, which DeleteSelectedItems checks before
        /// calling.
        /// </summary>
        private void RemoveItem_Click(object sender, EventArgs e)
        {
            List<LocationItemAdapter> toRemove = null;
            LocationItemAdapter lia = null;
            int prevIndex;
            int newCount;
            int level;

            if (currentLocation == null)
            {
                this.itemsView.SelectedIndices.Clear();
                return;
            }
            toRemove = new List<LocationItemAdapter>();
            prevIndex = this.itemsView.SelectedIndices[0];
            level = currentLocation.Items[prevIndex].Level;
            foreach (int index in this.itemsView.SelectedIndices)
            {
                // get the lia for the lvi being removed
                lia = currentLocation.Items[index];

                if (level < lia.Level)
                {
                    // a child of a removed node is selected, nothing is removed
                    return;
                }
                level = lia.Level;
                toRemove.Add(lia);
            }

            // Selection is cleared before the removals, so the selection handlers do not read
            // indices that are about to shift.
            this.itemsView.SelectedIndices.Clear();
            foreach (LocationItemAdapter lia2 in toRemove)
            {
                currentLocation.Remove(lia2);
            }

            toRemove.Clear();

            ItemsCacheClear();
            // Afterwards the row above the first removed one is selected, or row 0. For example,
            // removing rows 4 and 5 of 10 leaves 8 rows with row 3 selected. With no rows left,
            // nothing is selected.
            if (prevIndex > 0)
            {
                prevIndex--;
            }
            itemsView.EnsureVisible(prevIndex);
            newCount = currentLocation.Items.Count;
            itemsView.VirtualListSize = newCount;
            if (newCount != 0)
            {
                itemsView.SelectedIndices.Add(prevIndex);
            }
            itemsView.Invalidate();
        }

        #endregion
        #endregion

        #region Location Context Menu IDH_MENU_LOCATIONCONTEXT
        /// <summary>
        /// Menu handlers that pass straight through to the public methods, which the host form can
        /// also call.
        /// </summary>
        private void NewConfigStore_Click(object sender, EventArgs e)
        {
            AddConfigStore();
        }

        private void NewDataStore_Click(object sender, EventArgs e)
        {
            AddDataStore();
        }

        private void AddDeviceStorage_Click(object sender, EventArgs e)
        {
            AddDeviceStorage();
        }

        private void RemoveLocation_Click(object sender, EventArgs e)
        {
            RemoveSelectedLocation();
        }
        #endregion

        /// <summary>
        /// Lets the user pick a drive. Returns false on cancel, when no drive is chosen, or when
        /// Create fails. On success the drive becomes a selected SD drive location. Deploy calls it
        /// when no deployment target exists.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool AddDeviceStorage()
        {
            ListViewItem lvi;
            LocationAdapter la;
            string lname = null;
            string dletter =null;
            _DRIVE_INFO_* di;
            bool result = false;

            la = null;
            lvi = null;

            using (AddDeviceStorageDlg find = new AddDeviceStorageDlg())
            {
                if (DialogResult.OK != find.ShowDialog())
                    return result;

                di = find.SelectedDrive;
                if (di == null)
                    return result;

                // The label and the string at the record's fixed offset, the same offset
                // OnRefreshLocation reads, become Create's first and second arguments.
                lname = new string(StdStringToCStr(di));
                dletter = new string(StdStringToCStr(((byte*)di) + 0x1C));
                la = LocationAdapter.Create(lname, dletter, (int)eLocationType.CardReader);
                if (la == null)
                    return result;

                lvi = new ListViewItem(la.Name, ImgSDCard);
                lvi.Group = devStoreGroup;
                lvi.Tag = la;
                this.locationsView.Items.Add(lvi);
                // Selecting the row makes the new drive the current location through
                // LocationsView_SelectedIndexChanged.
                lvi.Selected = true;
                result = true;
            }
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddConfigStore()
        {
            return AddFolderLocation(eLocationType.ConfigStore, configGroup);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddDataStore()
        {
            return AddFolderLocation(eLocationType.DataStore, dataGroup);
        }

        /// <summary>
        /// Same steps as AddDeviceStorage for a folder the user picks: the location is named after
        /// the folder, listed in its group and selected.
        /// </summary>
        private bool AddFolderLocation(eLocationType type, ListViewGroup group)
        {
            // Returns false on cancel or when Create fails.
            using (FolderBrowserDialog pick = new FolderBrowserDialog())
            {
                if (DialogResult.OK != pick.ShowDialog())
                    return false;

                string path = pick.SelectedPath;
                // The name is the last path segment. Trailing separators are trimmed first, so
                // C:\Logs\ gives Logs.
                LocationAdapter la = LocationAdapter.Create(Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar)), path, (int)type);
                if (la == null)
                    return false;

                ListViewItem lvi = new ListViewItem(la.Name, ImgFolderClosed);
                lvi.Group = group;
                lvi.Tag = la;
                lvi.ToolTipText = la.Hint;
                this.locationsView.Items.Add(lvi);
                lvi.Selected = true;
                return true;
            }
        }

        /// <summary>
        /// Asks first, then removes the selected items by the rules of RemoveItem_Click, which
        /// deletes their files.
        /// </summary>
        public void DeleteSelectedItems()
        {
            // Does nothing without a current location or without a selected row. This guard is the
            // precondition RemoveItem_Click relies on.
            if (currentLocation == null || itemsView.SelectedIndices.Count < 1)
                return;
            if (DialogResult.Yes != MessageBox.Show("Delete the selected items from the disk?", "Delete",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            RemoveItem_Click(this, EventArgs.Empty);
        }

        /// <summary>The drive record of the removable FAT volume at root, or null.</summary>
        private static unsafe _DRIVE_INFO_* ReadRemovableDrive(string root)
        {
            // The path is narrowed to one byte per character by a cast and ends with a zero byte.
            // The buffer is on the stack and is freed when the method returns.
            sbyte* text = stackalloc sbyte[root.Length + 1];
            for (int i = 0; i < root.Length; i++)
                text[i] = (sbyte)root[i];
            text[root.Length] = 0;
            return global::Module1.ReadRemovableDrive(text);
        }

        /// <summary>The selected drive record's label or drive letter, a std::string, as a C string.</summary>
        private static unsafe sbyte* StdStringToCStr(void* str)
        {
            // The returned pointer is turned into a managed string at once by new string in the
            // callers, which then release the record.
            return global::Module1.GetCString(str);
        }

        //----------------------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public bool AddNewConfig()
        {
            // Adds a new settings item to the current location, redraws the list at the new size
            // and selects the new item. Returns false when there is no current location or when
            // the adapter's Add returns null.
            int newIndex;
            int curCount;
            int prevCount;

            LocationItemAdapter lia = null;
            bool result = false;

            if (currentLocation == null)
                return result;

            prevCount = currentLocation.Items.Count;

            // Adding LOP file to the locations lists
            lia = currentLocation.Add((int)eLocationItemType.Configs);
            if (lia == null)
                return result;

            // clear items cache, update the views items
            curCount = currentLocation.Items.Count;
            newIndex = currentLocation.Items.IndexOf(lia);

            ItemsCacheClear();
            // Setting the size to zero first means the view sees a size change even when the count
            // is unchanged, so it asks for every row again.
            if (prevCount == curCount)
            {
                itemsView.VirtualListSize = 0;
            }
            itemsView.VirtualListSize = curCount;
            itemsView.SelectedIndices.Clear();
            // The new item is selected only when IndexOf found it inside the list, which fills the
            // details pane through the selection handlers.
            if ((newIndex < curCount) && (newIndex > -1))
            {
                itemsView.SelectedIndices.Add(newIndex);
            }
            result = true;
            return result;
        }

        //----------------------------------------------------------------------
        public List<LocationAdapter> FindLocations(int type)
        {
            LocationAdapter curLoc = null;
            List<LocationAdapter> result = null;

            curLoc = null;
            result = new List<LocationAdapter>();
            foreach (LocationAdapter curLoc2 in locations)
            {
                if (curLoc2.Type == type)
                {
                    result.Add(curLoc2);
                }
            }

            return result;
        }

        //----------------------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public bool Deploy(LocationItemAdapter lia)
        {
            LocationAdapter dest;
            List<LocationAdapter> targets = null; 
            dest = null;
            bool result = false;
            int nTarget;

            string msg=null, title=null;
            DeployTargetForm dlg;
            targets = FindLocations((int)eLocationType.LoggerDevice);
            // Devices come first, so when exactly one target is ready and devices and drives both
            // exist, the list order decides which ready one is found.
            targets.AddRange( FindLocations((int)eLocationType.CardReader) );

            // check that there is at least one target
            nTarget = 0;
            dest = null;

            foreach (LocationAdapter curLoc in targets)
            {
                // count how many are ready for deployment
                if (curLoc.IsReady)
                {
                    nTarget++;
                }
            }

            // The ready count is only used when targets exist. For example, one ready device and
            // two unready card readers give nTarget 1, which picks the device.
            if (targets.Count == 0)
            {
                // AddDeviceStorage() will find any drive letters with a valid label &
                // add what it finds as a Location to the list
                if (AddDeviceStorage())
                {
                    // After AddDeviceStorage(), do FindLocations again
                    targets = FindLocations((int)eLocationType.CardReader);
                    // The search is repeated over locations after the drive is added, and the
                    // first card reader found there becomes the target.
                    if (targets.Count > 0)
                    {
                        dest = targets[0];
                    }
                }
            }
            else if (nTarget == 0)
            {
                // targets.Count is != 0 and nTarget is 0 so something is attached to the system that 
                // we can deploy to, but it's not ready for deployment
                DialogResult rval = DialogResult.Retry;
                // keep prompting if they retry and nTarget is still 0
                do
                {
                    title = "SD Drive(s) Empty";
                    msg = "The SD Drive is not ready for deployment of logger settings.\n";
                    msg += "Please check that the card reader is connected and\n";
                    msg += "has a SD card securely inserted.\n\n";
                    msg += "Note that the SD card should appear as a drive in Windows Explorer.";
                    rval = MessageBox.Show(msg, title, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                    // recount
                    nTarget = 0;
                    foreach (LocationAdapter curLoc in targets)
                    {
                        // count how many are ready for deployment
                        if (curLoc.IsReady)
                        {
                            nTarget++;
                        }
                    }
                } while (nTarget < 1 && rval == DialogResult.Retry);
                // The loop ends on Cancel or once some target is ready. The first ready one in
                // list order is then used.
                if (rval != DialogResult.Cancel && nTarget > 0)
                {
                    foreach (LocationAdapter curLoc2 in targets)
                    {
                        if (curLoc2.IsReady)
                        {
                            dest = curLoc2;
                            break;
                        }
                    }
                }
            }
            else if (nTarget == 1)
            {
                foreach (LocationAdapter curLoc3 in targets)
                {
                    if (curLoc3.IsReady)
                    {
                        dest = curLoc3;
                        break;
                    }
                }
            }
            else
            {
                // we should always have at least 1 to open this one...
                using (dlg = new DeployTargetForm(targets))
                {
                    if (DialogResult.OK != dlg.ShowDialog())
                    {
                        // Cancel
                        return result;
                    }
                    dest = dlg.DeployTarget;
                }
            }

            // Deploy
            if (dest != null)
            {
                // dest stays null on every cancel path, so no message appears and the method
                // returns false.
                result = dest.Add(lia);
                title = "Settings Deployment";
                MessageBoxButtons bt = MessageBoxButtons.OK;
                MessageBoxIcon icon = MessageBoxIcon.Information;
                if (result)
                {
                    title += "--Successful";
                    // The success text differs by target type: a device gets its serial number,
                    // and a drive gets only its name.
                    if (dest.Type == (int)eLocationType.LoggerDevice)
                    {
                        msg = string.Format("The logger settings were successfully deployed to:\n {0} (SN:{1}).\n\n", dest.Name, dest.SerialNo);
                        msg += "Please disconnect device before pressing 'Start' to begin logging.\n";
                        msg += "WARNING: Do NOT press 'Load' or you will overwrite the device's settings.";
                    }
                    else
                    {
                        msg = string.Format("The logger settings were successfully deployed to: {0}.\n\n", dest.Name);
                        msg += "Please insert SD card to device and press 'Load' to update the\n";
                        msg += "devices settings.";
                    }
                }
                else
                {
                    title += "--Failed";
                    msg = string.Format("Failed to deploy settings to {0}.", dest.Name);
                    icon = MessageBoxIcon.Error;
                }
                MessageBox.Show(msg, title, bt, icon);
            }
            return result;
        }

        //----------------------------------------------------------------------
        unsafe public void RefreshCurrentLocation()
        {
            // Re-reads the current location and resizes the list to its new count. currentItem and
            // the selection are left as they were.
            if (currentLocation == null)
            {
                return;
            }

            using (WaitCursor wc = new WaitCursor(this))
            {
                currentLocation.Refresh();

                ItemsCacheClear();
                itemsView.VirtualListSize = currentLocation.Items.Count;
            }
        }

        /// <summary>
        /// Removes the selected location, or the current one if nothing is selected. Deselecting it
        /// empties the items view through the empty-selection path. The row above it, or row 1 when
        /// it is row 0, is then selected and loaded before the row and its adapter are removed.
        /// </summary>
        unsafe public void RemoveSelectedLocation()
        {
            ListViewItem loc = null;
            int prevIndex;
            LocationAdapter la = null;
            // get prev index
            loc = null;
            if (locationsView.SelectedItems.Count != 0)
            {
                loc = locationsView.SelectedItems[0];
            }
            else
            {
                // find the item of the current location
                foreach (ListViewItem lvi in locationsView.Items)
                {
                    la = (LocationAdapter)lvi.Tag;
                    if (la == currentLocation)
                    {
                        loc = lvi;
                        break;
                    }
                }
            }

            if (loc == null)
                return;

            prevIndex = loc.Index;
            if (prevIndex > 0)
                prevIndex--;
            else
                prevIndex = 1;

            // With one location, prevIndex is 1 and the count is 1, so nothing is reselected and
            // the items view stays empty after the removal.
            loc.Selected = false;
            if (locationsView.Items.Count > prevIndex)
                locationsView.Items[prevIndex].Selected = true;

            // get the config store location
            la = (LocationAdapter)loc.Tag;
            locationsView.Items.Remove(loc);

            LocationAdapter.Remove(la);
        }

        private void itemsView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // The header keeps standard drawing, while rows are drawn in itemsView_DrawSubItem.
            e.DrawDefault = true;
        }

        private void itemsView_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
        }

        /// <summary>
        /// Draws an item row in place of the default drawing. The row is first cleared to the
        /// window colour. In column 0 it then draws the icon and the text, with the text in bold
        /// when the adapter is dirty. For example, Level 2 gives a 32-pixel indent, the icon at X +
        /// 32 and the text from X + 48.
        /// </summary>
        private void itemsView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            Rectangle rect;
            LocationItemAdapter lia = null;

            int indent = e.Item.IndentCount * 16;
            int txtx = e.Bounds.X + indent + 16;
            
            Rectangle r = e.Bounds;
            r.Y += 1;
            r.Height -= 1;
            r.Width -= 1;
            e.Graphics.FillRectangle(SystemBrushes.Window, r);

            if (e.ColumnIndex == 0)
            {
                lia = (LocationItemAdapter)e.Item.Tag;
                rect = new Rectangle(e.Bounds.X + indent, e.Bounds.Y, 16, 16);

                int imageToDraw;
                // Types below NodeItemTypeMin are leaves: settings items get the settings icon and
                // all other leaves the data icon. Nodes show the open folder when the row is
                // Checked, which itemsView_ExpandCollapseNodes toggles together with IsExpanded.
                if (lia.Type < NodeItemTypeMin)
                {
                    if (lia.Type == (int)eLocationItemType.Configs)
                    {
                        imageToDraw = ImgConfigItem;
                    }
                    else
                    {
                        imageToDraw = ImgDataItem;
                    }
                
                    e.Graphics.DrawImage(locationsViewImageList.Images[imageToDraw], rect);
                }
                else if (e.Item.Checked)
                {
                    // open node
                    e.Graphics.DrawImage(locationsViewImageList.Images[ImgFolderOpen], rect);
                }
                else
                {
                    // closed node
                    e.Graphics.DrawImage(locationsViewImageList.Images[ImgFolderClosed], rect);
                }
                
                rect.Height = e.Bounds.Height;
                rect.Width = e.Bounds.Width - txtx;
                rect.X = txtx;
                rect.Y = e.Bounds.Y;

                if (lia.Dirty == true)
                {
                    // A new bold Font is made only when the row is not already bold, and the
                    // view's own font is restored once the item is clean.
                    if (false == e.Item.Font.Bold)
                        e.Item.Font = new Font(this.itemsView.Font, FontStyle.Bold);
                }
                else
                {
                    if (e.Item.Font.Bold)
                        e.Item.Font = this.itemsView.Font;
                }

                if (e.Item.Selected)
                {
                    // Only the text area is highlighted, so the indent and icon stay on the window
                    // background.
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, rect);
                    TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, rect, SystemColors.HighlightText, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, e.Item.Text, e.Item.Font, rect, SystemColors.WindowText, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            else
            {              
                // r was already shrunk above, so these steps shrink it by a further pixel before
                // the second fill.
                r.Y += 1;
                r.Height -= 1;
                r.Width -= 1;
                e.Graphics.FillRectangle(SystemBrushes.Window, r);
                if (e.Item.Selected)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Highlight, e.Bounds);
                    TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.Item.Font, e.Bounds, SystemColors.HighlightText, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.Item.Font, e.Bounds, e.Item.ForeColor, TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
        }

        /// <summary>
        /// Toggles a node on a left double-click, or on a left click whose x falls on the row's
        /// icon, from indent to indent + 16. PrepareNodes with the row index and the new state
        /// changes the location's Items, so the cache is cleared and the size reset.
        /// </summary>
        private void itemsView_ExpandCollapseNodes(object sender, MouseEventArgs e)
        {
            ListViewItem lvi = null;
            LocationItemAdapter lia = null;
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            lvi = itemsView.GetItemAt(e.X, e.Y);
            if (lvi == null)
            {
                return;
            }

            // just redraw it when the state image changes, the others are flicking
            this.itemsView.RedrawItems(lvi.Index, lvi.Index, true);

            lia = (LocationItemAdapter)lvi.Tag;

            int indent = lvi.IndentCount * 16;
            int txtx = indent + 16;

            if (e.Clicks > 1 || (( e.X >= indent && e.X <= txtx )))
            {
                if (lia.IsNode)
                {
                    lia.IsExpanded = !lia.IsExpanded;
                    lvi.Checked = !lvi.Checked;

                    if (currentLocation != null)
                    {
                        currentLocation.PrepareNodes(lvi.Index, lia.IsExpanded);
                        ItemsCacheClear();
                        itemsView.VirtualListSize = currentLocation.Items.Count;
                    }
                }
            }
        }

        private void itemsView_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Starts a file drag of the selected items. Any row deeper than the last kept row is
        /// skipped as a child of a dragged node. For example, levels 0, 1, 1, 0 keep rows one and
        /// four. Data files also carry their .evt file when one exists beside them. DoDragDrop
        /// blocks until the drop ends, and _dragList is valid only during that time.
        /// </summary>
        private void itemsView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            LocationItemAdapter lia = null;

            StringCollection sc = null; 
            string evtFileName = null;
            DataObject dragData = null;
            int lastLevel;
            DragDropEffects supportedByLocationItem = DragDropEffects.Copy;

            _dragList.Clear();

            sc = new StringCollection();

            // 1000 is above any expected level, so the first selected row is always kept.
            lastLevel = 1000;
            foreach (int index in this.itemsView.SelectedIndices)
            {
                // get the lia for the lvi being dragged
                lia = currentLocation.Items[index];

                if (lastLevel < lia.Level)
                {
                    // ignoring item because it is a child of a dragged node.
                    continue;
                }
                _dragList.Add(lia);
                lastLevel = lia.Level;
                sc.Add(lia.Path);
                if (lia.Type == (int)eLocationItemType.Configs)
                {
                    supportedByLocationItem = DragDropEffects.Copy;
                }
                else if (lia.Type == (int)eLocationItemType.DataFile)
                {
                    evtFileName = Path.ChangeExtension(lia.Path, "evt");
                    if (File.Exists(evtFileName))
                    {
                        sc.Add(evtFileName);
                    }
                }
            }

            // Dragging config(lop) & events(evt) out to the file system
            dragData = new DataObject();
            dragData.SetFileDropList(sc);
            this.itemsView.DoDragDrop(dragData, supportedByLocationItem);
            _dragList.Clear();
        }

        private void itemsView_DragDrop(object sender, DragEventArgs e)
        {
            _dragList.Clear();
        }

        private void itemsView_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {

        }

        /// <summary>
        /// Accepts only file drops onto a location row, judged by the first file's extension. A
        /// target that is not a data store takes a file whose extension contains set, and only
        /// while it is ready. A data store takes anything else. For example, x.set is copied onto a
        /// ready settings folder but refused by a data folder.
        /// </summary>
        private void LocationsView_DragEnter(object sender, DragEventArgs e)
        {
            // the magic: get drop target from locationsView coordinates
            Point clientPoint;
            DataObject dropData;
            ListViewItem targetLVI = null;
            LocationAdapter droppedOnLoc = null;
            StringCollection sc = null;
            Type dataType = null;
            string dataTypeStr = null;

            dataType = e.Data.GetType();
            dataTypeStr = dataType.ToString();

            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                clientPoint = new Point(e.X, e.Y);
                clientPoint = locationsView.PointToClient(clientPoint);
                targetLVI = this.locationsView.GetItemAt(clientPoint.X, clientPoint.Y);
                if (targetLVI == null)
                {
                    e.Effect = DragDropEffects.None;
                    return;
                }
                droppedOnLoc = (LocationAdapter)targetLVI.Tag;

                dropData = (DataObject)e.Data;
                sc = dropData.GetFileDropList();
                if (droppedOnLoc.Type != (int)eLocationType.DataStore)
                {
                    if (Path.GetExtension(sc[0]).Contains("set") && droppedOnLoc.IsReady)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
                else if (Path.GetExtension(sc[0]).Contains("set"))
                {
                    e.Effect = DragDropEffects.None;
                }
                else
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// The effect is worked out again as the pointer moves between rows, by the same rules as
        /// LocationsView_DragEnter.
        /// </summary>
        private void LocationsView_DragOver(object sender, DragEventArgs e)
        {
            // the magic: get drop target from locationsView coordinates
            Point clientPoint;
            ListViewItem targetLVI = null;
            LocationAdapter droppedOnLoc = null;
            DataObject dropData = null;
            StringCollection sc = null;

            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                return;
            }

            clientPoint = new Point(e.X, e.Y);
            clientPoint = locationsView.PointToClient(clientPoint);
            targetLVI = this.locationsView.GetItemAt(clientPoint.X, clientPoint.Y);
            if (targetLVI == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }

            droppedOnLoc = (LocationAdapter)targetLVI.Tag;
            dropData = (DataObject)e.Data;
            sc = dropData.GetFileDropList();
            if (droppedOnLoc.Type != (int)eLocationType.DataStore)
            {
                if (Path.GetExtension(sc[0]).Contains("set") && droppedOnLoc.IsReady)
                {
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            else if (Path.GetExtension(sc[0]).Contains("set"))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        /// <summary>
        /// Copies a dropped row or dropped files into the location under the pointer. _dragList is
        /// copied first because it is cleared when DoDragDrop returns. When the drag began in
        /// itemsView, the adapters themselves are added; otherwise the file names are. The target
        /// is selected if any add succeeds, which reloads its items.
        /// </summary>
        private void LocationsView_DragDrop(object sender, DragEventArgs e)
        {
            // the magic: get drop target from locationsView coordinates
            ListViewItem draggedData = null;
            LocationItemAdapter draggedLIA = null;
            ListViewItem targetLVI = null;
            LocationAdapter source = null;
            DataObject dropData = null;
            StringCollection sc = null;

            draggedLIA = null;
            targetLVI = null;
            dropData = null;
            sc = null;

            List<LocationItemAdapter> _internalList = new List<LocationItemAdapter>(_dragList);

            // A ListViewItem drop carries a single row, and its adapter is added to the target.
            if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem", false) == true)
            {
                // Get configstore item data
                draggedData = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                draggedLIA = (LocationItemAdapter)draggedData.Tag;

                // "e.X and e.Y" are relative to the entire screen.
                Point dropPoint = new Point(e.X, e.Y);

                // "dropPoint" becomes relative to the "listViewItems" client area.
                dropPoint = locationsView.PointToClient(dropPoint);

                // "targetItem" is the item dropped on
                targetLVI = this.locationsView.GetItemAt(dropPoint.X, dropPoint.Y);

                source = (LocationAdapter)targetLVI.Tag;

                if (source != null)
                {
                    if (source.Add(draggedLIA))
                    {
                        targetLVI.Selected = true;
                    }
                }
            }

            else if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                dropData = (DataObject)e.Data;
                sc = dropData.GetFileDropList();

                Point clientPoint;
                clientPoint = new Point(e.X, e.Y);
                clientPoint = locationsView.PointToClient(clientPoint);
                targetLVI = this.locationsView.GetItemAt(clientPoint.X, clientPoint.Y);
                source = (LocationAdapter)targetLVI.Tag;
                if (source != null)
                {
                    bool didIt = false;
                    if (_internalList.Count != 0)
                    {
                        foreach (LocationItemAdapter lia in _internalList)
                        {
                            if (source.Add(lia))
                            {
                                didIt = true;
                            }
                        }
                    }
                    else
                    {
                        foreach (string fileName in sc)
                        {
                            if (source.Add(fileName))
                            {
                                didIt = true;
                            }
                        }
                    }

                    if (didIt)
                    {
                        targetLVI.Selected = true;
                    }
                }
            }
        }

        private void LocationsView_DragLeave(object sender, EventArgs e)
        {
        }

        private void itemsView_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Adds every item of the current location to currentItemList without changing the list
        /// view's own selection, then repaints.
        /// </summary>
        private void SelectAllItems()
        {
            LocationItemAdapter lia = null;
            if (currentLocation == null)
            {
                return;
            }

            foreach (LocationItemAdapter lia2 in currentLocation.Items)
            {
                if (this.currentItemList.Contains(lia2) == false)
                {
                    this.currentItemList.Add(lia2);
                }
            }

            this.itemsView.Invalidate();
        }

        private void itemsView_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Ctrl+A selects all items into currentItemList, and Delete or Backspace asks to delete
        /// the selected items. Both are handled on key release.
        /// </summary>
        private void itemsView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.A && e.Control)
            {
                this.SelectAllItems();
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                DeleteSelectedItems();
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Rebuilds currentItemList from SelectedIndices in index order, makes the first entry
        /// current, refreshes details and drops the memo.
        /// </summary>
        private void itemsView_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
        {
            // Mono's list raises this on a Ctrl-click too; that change is left to itemsView_MouseClick.
            if (currentLocation == null || Control.ModifierKeys == Keys.Control)
            {
                return;
            }

            currentItemList.Clear();

            // Get the selected items in the list
            if (currentLocation != null)
            {
                foreach (int index in itemsView.SelectedIndices)
                {
                    currentItemList.Add(currentLocation.Items[index]);
                }
            }

            if (currentItemList.Count > 0)
            {
                currentItem = currentItemList[0];
            }
            else
            {
                currentItem = null;
            }

            parent.ShowDetails(currentItem);

            _lastItemIndex = -1;
        }

        /// <summary>
        /// Ctrl-click toggles membership. A selected row not yet in the list is added. A selected
        /// row already in it is removed and deselected. An unselected row in it is removed. Without
        /// Ctrl, the click may expand or collapse a node.
        /// </summary>
        private void itemsView_MouseClick(object sender, MouseEventArgs e)
        {
            LocationItemAdapter lia;
            ListViewItem lvi = null;
            lia = null;

            if (Control.ModifierKeys == Keys.Control)
            {
                lvi = itemsView.GetItemAt(e.X, e.Y);
                if (lvi != null)
                {
                    lia = (LocationItemAdapter)lvi.Tag;
                    if (lvi.Selected)
                    {
                        if (currentItemList.Contains(lia) == false)
                        {
                            currentItemList.Add(lia);
                        }
                        else
                        {
                            currentItemList.Remove(lia);
                            lvi.Selected = false;
                        }
                    }
                    else if (currentItemList.Contains(lia))
                    {
                        currentItemList.Remove(lia);
                    }
                }
            }
            else
            {
                itemsView_ExpandCollapseNodes(sender, e);
            }
        }

        private void itemsView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            itemsView_ExpandCollapseNodes(sender, e);
        }

        /// <summary>
        /// On explicit disposal, the private cleanup runs first, and base.Dispose(true) follows in
        /// finally even if that cleanup throws. From a finalizer, only the base is disposed.
        /// </summary>
        protected unsafe override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDispose)
        {
            if (bDispose)
            {
                try
                {
                    Dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #region Controls

        private System.Windows.Forms.ToolStripMenuItem newStoreMI;
        private System.Windows.Forms.ToolStripMenuItem newConfigStoreMI;
        private System.Windows.Forms.ToolStripMenuItem newDataStoreMI;
        private System.Windows.Forms.ToolStripMenuItem removeLocationMI;
        private System.Windows.Forms.ToolStripMenuItem openDeviceStorageMI;
        private ImageList locationsViewImageList;
        /// <summary>
        /// Holds the context menu and image list. Dispose() disposes it when it was created.
        /// </summary>
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationsExplorer));
            this.LocationsItemsSplit = new System.Windows.Forms.SplitContainer();
            this.locationsView = new System.Windows.Forms.ListView();
            this.locationsNameCol = new System.Windows.Forms.ColumnHeader();
            this.locationsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newStoreMI = new System.Windows.Forms.ToolStripMenuItem();
            this.newConfigStoreMI = new System.Windows.Forms.ToolStripMenuItem();
            this.newDataStoreMI = new System.Windows.Forms.ToolStripMenuItem();
            this.openDeviceStorageMI = new System.Windows.Forms.ToolStripMenuItem();
            this.removeLocationMI = new System.Windows.Forms.ToolStripMenuItem();
            this.itemsView = new System.Windows.Forms.ListView();
            this.itemsNameCol = new System.Windows.Forms.ColumnHeader();
            this.locationsViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.LocationsItemsSplit.Panel1.SuspendLayout();
            this.LocationsItemsSplit.Panel2.SuspendLayout();
            this.LocationsItemsSplit.SuspendLayout();
            this.locationsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // LocationsItemsSplit
            // 
            this.LocationsItemsSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LocationsItemsSplit.Location = new System.Drawing.Point(0, 0);
            this.LocationsItemsSplit.Name = "LocationsItemsSplit";
            this.LocationsItemsSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // LocationsItemsSplit.Panel1
            // 
            this.LocationsItemsSplit.Panel1.Controls.Add(this.locationsView);
            // 
            // LocationsItemsSplit.Panel2
            // 
            this.LocationsItemsSplit.Panel2.Controls.Add(this.itemsView);
            this.LocationsItemsSplit.Size = new System.Drawing.Size(190, 317);
            this.LocationsItemsSplit.SplitterDistance = 151;
            this.LocationsItemsSplit.SplitterWidth = 2;
            this.LocationsItemsSplit.TabIndex = 0;
            // 
            // locationsView
            // 
            this.locationsView.AllowDrop = true;
            this.locationsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.locationsNameCol});
            this.locationsView.ContextMenuStrip = this.locationsMenu;
            this.locationsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.locationsView.HideSelection = false;
            this.locationsView.LabelWrap = false;
            this.locationsView.Location = new System.Drawing.Point(0, 0);
            this.locationsView.MultiSelect = false;
            this.locationsView.Name = "locationsView";
            this.locationsView.ShowItemToolTips = true;
            this.locationsView.Size = new System.Drawing.Size(190, 151);
            this.locationsView.TabIndex = 0;
            this.locationsView.UseCompatibleStateImageBehavior = false;
            this.locationsView.View = System.Windows.Forms.View.Details;
            this.locationsView.ClientSizeChanged += new System.EventHandler(this.LocationsView_ClientSizeChanged);
            this.locationsView.SelectedIndexChanged += new System.EventHandler(this.LocationsView_SelectedIndexChanged);
            this.locationsView.DragDrop += new System.Windows.Forms.DragEventHandler(this.LocationsView_DragDrop);
            this.locationsView.DragEnter += new System.Windows.Forms.DragEventHandler(this.LocationsView_DragEnter);
            this.locationsView.DragLeave += new System.EventHandler(this.LocationsView_DragLeave);
            this.locationsView.DragOver += new System.Windows.Forms.DragEventHandler(this.LocationsView_DragOver);
            // 
            // locationsNameCol
            // 
            this.locationsNameCol.Text = "Locations";
            this.locationsNameCol.Width = 185;
            // 
            // locationsMenu
            // 
            this.locationsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newStoreMI,
            this.removeLocationMI});
            this.locationsMenu.Name = "locationsMenu";
            this.locationsMenu.ShowImageMargin = false;
            this.locationsMenu.Size = new System.Drawing.Size(128, 70);
            // 
            // newStoreMI
            // 
            this.newStoreMI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newConfigStoreMI,
            this.newDataStoreMI,
            this.openDeviceStorageMI});
            this.newStoreMI.Name = "newStoreMI";
            this.newStoreMI.Size = new System.Drawing.Size(127, 22);
            this.newStoreMI.Text = "Add...";
            // 
            // newConfigStoreMI
            // 
            this.newConfigStoreMI.Name = "newConfigStoreMI";
            this.newConfigStoreMI.Size = new System.Drawing.Size(152, 22);
            this.newConfigStoreMI.Text = "Settings Folder";
            this.newConfigStoreMI.Click += new System.EventHandler(this.NewConfigStore_Click);
            // 
            // newDataStoreMI
            // 
            this.newDataStoreMI.Name = "newDataStoreMI";
            this.newDataStoreMI.Size = new System.Drawing.Size(152, 22);
            this.newDataStoreMI.Text = "Data Folder";
            this.newDataStoreMI.Click += new System.EventHandler(this.NewDataStore_Click);
            // 
            // openDeviceStorageMI
            // 
            this.openDeviceStorageMI.Name = "openDeviceStorageMI";
            this.openDeviceStorageMI.Size = new System.Drawing.Size(152, 22);
            this.openDeviceStorageMI.Text = "SD Drive";
            this.openDeviceStorageMI.Click += new System.EventHandler(this.AddDeviceStorage_Click);
            // 
            // removeLocationMI
            // 
            this.removeLocationMI.Name = "removeLocationMI";
            this.removeLocationMI.Size = new System.Drawing.Size(127, 22);
            this.removeLocationMI.Text = "Remove";
            this.removeLocationMI.Click += new System.EventHandler(this.RemoveLocation_Click);
            // 
            // itemsView
            // 
            this.itemsView.CheckBoxes = true;
            this.itemsView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.itemsNameCol});
            this.itemsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsView.FullRowSelect = true;
            this.itemsView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.itemsView.HideSelection = false;
            this.itemsView.Location = new System.Drawing.Point(0, 0);
            this.itemsView.Name = "itemsView";
            this.itemsView.OwnerDraw = true;
            this.itemsView.ShowItemToolTips = true;
            this.itemsView.Size = new System.Drawing.Size(190, 164);
            this.itemsView.TabIndex = 0;
            this.itemsView.UseCompatibleStateImageBehavior = false;
            this.itemsView.View = System.Windows.Forms.View.Details;
            this.itemsView.VirtualMode = true;
            this.itemsView.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.itemsView_QueryContinueDrag);
            this.itemsView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.itemsView_MouseDoubleClick);
            this.itemsView.ClientSizeChanged += new System.EventHandler(this.itemsView_ClientSizeChanged);
            this.itemsView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.itemsView_MouseClick);
            this.itemsView.VirtualItemsSelectionRangeChanged += new System.Windows.Forms.ListViewVirtualItemsSelectionRangeChangedEventHandler(this.itemsView_VirtualItemsSelectionRangeChanged);
            this.itemsView.SelectedIndexChanged += new System.EventHandler(this.itemsView_SelectedIndexChanged);
            this.itemsView.DragDrop += new System.Windows.Forms.DragEventHandler(this.itemsView_DragDrop);
            this.itemsView.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.itemsView_RetrieveVirtualItem);
            this.itemsView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.itemsView_MouseDown);
            this.itemsView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itemsView_KeyPress);
            this.itemsView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.itemsView_KeyUp);
            this.itemsView.CacheVirtualItems += new System.Windows.Forms.CacheVirtualItemsEventHandler(this.itemsView_CacheVirtualItems);
            this.itemsView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemsView_KeyDown);
            this.itemsView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.itemsView_ItemDrag);
            this.itemsView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.itemsView_DrawSubItem);
            // 
            // itemsNameCol
            // 
            this.itemsNameCol.Text = "Available Items";
            this.itemsNameCol.Width = 186;
            // 
            // locationsViewImageList
            // 
            this.locationsViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("locationsViewImageList.ImageStream")));
            this.locationsViewImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.locationsViewImageList.Images.SetKeyName(0, "XPfolder_closed.bmp");
            this.locationsViewImageList.Images.SetKeyName(1, "XPfolder_Open.bmp");
            this.locationsViewImageList.Images.SetKeyName(2, "drive.bmp");
            this.locationsViewImageList.Images.SetKeyName(3, "document.bmp");
            this.locationsViewImageList.Images.SetKeyName(4, "USB-1616-LGR.ico");
            this.locationsViewImageList.Images.SetKeyName(5, "idr_dll.ico");
            this.locationsViewImageList.Images.SetKeyName(6, "SDCard(16).bmp");
            this.locationsViewImageList.Images.SetKeyName(7, "Settings.ico");
            this.locationsViewImageList.Images.SetKeyName(8, "Notebook16.bmp");
            // 
            // LocationsExplorer
            // 
            this.Controls.Add(this.LocationsItemsSplit);
            this.Name = "LocationsExplorer";
            this.Size = new System.Drawing.Size(190, 320);
            this.Load += new System.EventHandler(this.LocationsExplorer_Load);
            this.LocationsItemsSplit.Panel1.ResumeLayout(false);
            this.LocationsItemsSplit.Panel2.ResumeLayout(false);
            this.LocationsItemsSplit.ResumeLayout(false);
            this.locationsMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}

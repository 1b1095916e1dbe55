/*
 * Wraps native storage locations and the items inside them for the user interface.
 * LocationItemAdapter owns one native item handle, orders items by level, type and path, and
 * forwards changes to display names and unsaved state as events. LocationAdapter owns a native
 * location handle and its list of item adapters, loads that list lazily, reloads it when the
 * backing directory appears or vanishes, reports item counts from a background worker and polls on
 * a one-second timer. Disposing a location disposes each of its items before the native location
 * is released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using galsaren;
using System.Timers;

namespace galsaren
{
  public partial class LocationItemAdapter : IComparable<LocationItemAdapter>, IEquatable<LocationItemAdapter>, IDisposable
  {
    /// <summary>
    /// At different levels, paths compare in ascending order, ignoring case, whichever item is
    /// deeper. At one level, different types order by lia.Type - Type, so the higher Type sorts
    /// first (4 against 2 gives -2). Equal types compare paths in reverse order. lia must not be
    /// null.
    /// </summary>
    public virtual int CompareTo(LocationItemAdapter lia)
    {
      if (lia.Level != Level)
      {
        return String.Compare(Path, lia.Path, true);
      }
      else if (lia.Type != Type)
      {
        return (lia.Type - Type);
      }

      return String.Compare(lia.Path, Path, true);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public virtual bool Equals(LocationItemAdapter lia)
    {
      return (0 == CompareTo(lia));
    }

    #region Events
    public event DisplayNameChangedEventHandler OnDisplayNameChanged;
    protected void raise_OnDisplayNameChanged (Object value0, string value1 )
    {
      DisplayNameChangedEventHandler local_func = null;
      // The delegate is copied to a local first, so a handler removed on another thread between
      // the test and the call cannot leave a null to invoke.
      local_func = OnDisplayNameChanged;
      if ( local_func != null)
        local_func(value0, value1);
    }

    public event UnsavedChangedEventHandler OnUnsavedChanged;
    protected void raise_OnUnsavedChanged (Object value0, [MarshalAs(UnmanagedType.U1)]bool value1 )
    {
      UnsavedChangedEventHandler local_func = null;
      local_func = OnUnsavedChanged;
      if ( local_func != null)
        local_func(value0, value1);
    }
    #endregion //Events

    #region Constructors
    unsafe protected LocationItemAdapter()
    {
      _item = null;
    }
    #endregion //Constructors

    #region Implementation
    /// <summary>
    /// The handle is reset before it is released. _item is then set to null, so a second Dispose
    /// does not release the same native item again.
    /// </summary>
    unsafe private void destroyResources()
    {
      Module1.ResetItemHandle(_item);

      if (_item != null)
      {
        Module1.ReleaseAndDelete(_item, 1u);
      }
      _item = null;
    }
    #endregion //Implementation

    #region Public Methods
    protected void DisplayNameChanged(string newName)
    {
      raise_OnDisplayNameChanged(this, newName);
    }

    protected void UnsavedChanged([MarshalAs(UnmanagedType.U1)] bool isDirty)
    {
      raise_OnUnsavedChanged(this, isDirty);
    }

    #endregion //Public Methods

    #region Public Properities
    /// <summary>
    /// Reads the native item's level and returns 0 when the item pointer is null.
    /// </summary>
    unsafe public int Type
    {

      get
      {
        int type = 0;
        if (Module1.GetWeakLocationItem(_item) != null)
        {

          type = (int)Module1.GetItemLevel(Module1.GetWeakLocationItem(_item));
        }
        return (type);
      }
    }
    #endregion //Public Properities

    #region Item Properties
    unsafe internal LocationItemAdapter(NativeItemHandle* item, LocationAdapter location)
    {
      _item = item;
      _location = location;
    }

    unsafe private galsaren.LocationItem* Native
    {
      get { return Module1.GetWeakLocationItem(_item); }
    }

    /// <summary>
    /// The native settings behind a settings item (type 1): the item is the configuration's base.
    /// The first use reads them from the .set file.
    /// </summary>
    unsafe internal galsaren.lgr5300.USB1616LGRConfig* Config
    {
      get
      {
        if (!_configLoaded)
        {
          _configLoaded = true;
          if (File.Exists(Path))
            LocationAdapter.ReadSettingsArchive((galsaren.lgr5300.USB1616LGRConfig*)Native, Path);
        }
        return (galsaren.lgr5300.USB1616LGRConfig*)Native;
      }
    }

    /// <summary>
    /// Depth in the location's tree: 0 for the location's own folder, one more per date folder.
    /// </summary>
    unsafe public int Level
    {
      get { return Module1.qvw(Native); }
    }

    unsafe public string Path
    {
      get { return Module1.NativeNarrowStringValue(Module1.GetLocationPath(Native)); }
    }

    /// <summary>
    /// The settings name (the label); setting it marks the item dirty and renames the row.
    /// </summary>
    unsafe public string Name
    {
      get { return Module1.NativeNarrowStringValue(Module1.GetLocationLabel(Native)); }
      set
      {
        if (value == Name)
          return;
        byte* text = stackalloc byte[28];
        LocationAdapter.ToNative((std.al*)text, value);
        Module1.SetLocationLabel(Native, (std.ErrorMessageBuffer*)text);
        Module1.xph((std.al*)text);
        Dirty = true;
        DisplayNameChanged(DisplayName);
      }
    }

    /// <summary>
    /// A settings item shows its name, anything else its file or folder name.
    /// </summary>
    public string DisplayName
    {
      get
      {
        string name = Name;
        if (Type == (int)eLocationItemType.Configs && name.Length > 0)
          return name;
        return System.IO.Path.GetFileName(Path);
      }
    }

    public string Hint
    {
      get { return Path; }
    }

    public bool IsNode
    {
      get { return Type >= 256; }
    }

    unsafe public bool IsExpanded
    {
      get { return IsNode && Module1.IsNodeExpanded((galsaren.LocationItemNode*)Native); }
      set
      {
        if (IsNode)
          Module1.SetNodeExpanded((galsaren.LocationItemNode*)Native, value);
      }
    }

    unsafe public bool Dirty
    {
      get { return Module1.IsItemFlagged(Native); }
      set
      {
        bool was = Dirty;
        Module1.SetDirty(Native, value);
        if (was != value)
          UnsavedChanged(value);
      }
    }

    public string LocationName
    {
      get { return _location.Name; }
    }

    unsafe public string Description
    {
      get { return Module1.NativeNarrowStringValue(Module1.GetItemDescription(Native)); }
      set
      {
        if (value == Description)
          return;
        byte* text = stackalloc byte[28];
        LocationAdapter.ToNative((std.al*)text, value);
        Module1.SetDescription(Native, (std.ErrorMessageBuffer*)text);
        Module1.xph((std.al*)text);
        Dirty = true;
      }
    }

    /// <summary>
    /// Where a conversion of this data file writes its CSV; chosen in Save Copy As.
    /// </summary>
    public string DestinationPath
    {
      get { return _destinationPath; }
      set { _destinationPath = value; }
    }
    #endregion //Item Properties

    #region Item Methods
    /// <summary>
    /// Writes a settings item (type 1) back to its .set file as a settings archive and clears the
    /// dirty flag. Other items have nothing unsaved.
    /// </summary>
    unsafe public void Save()
    {
      if (Type != (int)eLocationItemType.Configs)
        return;
      LocationAdapter.WriteSettingsArchive(Config, Path);
      Dirty = false;
    }

    /// <summary>
    /// Writes a settings item's current settings, unsaved edits included, to file as Save does,
    /// leaving the item, its own file and its dirty flag as they are. Other items copy their file
    /// through the native copy, which refuses to overwrite an existing file (IOException).
    /// </summary>
    unsafe public void SaveCopyAs(string file)
    {
      if (Type == (int)eLocationItemType.Configs)
        LocationAdapter.WriteSettingsArchive(Config, file);
      else
        LocationAdapter.CopyFile(Path, file);
    }
    #endregion //Item Methods

    #region Protected Data
    unsafe NativeItemHandle* _item;
    private LocationAdapter _location;
    private string _destinationPath;
    // The rows below a folder node, shown when it is expanded.
    internal List<LocationItemAdapter> _children;
    // A settings item's configuration has been read from its file (or is new).
    internal bool _configLoaded;
    #endregion //Protected Data
    #region IDisposable Members

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        destroyResources();
      }
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }

  public partial class LocationAdapter : IDisposable
  {
    #region Public Static Methods
    private static List<LocationAdapter> _locations = null;
    private static List<LocationAdapter> _dataLocations = null;

    /// <summary>
    /// Keeps the locations whose Type flags equal 4 and caches the result on the first call; later
    /// calls return the cached list without filtering again.
    /// </summary>
    public static List<LocationAdapter> DataLocations()
    {
      LocationAdapter loc = null;
      if (_dataLocations == null)
      {
        _dataLocations = new List<LocationAdapter>();
        foreach (LocationAdapter iloc in Locations())
        {
          if (4 == iloc.Type)
            _dataLocations.Add(iloc);
        }
      }
      return _dataLocations;
    }

    /// <summary>
    /// Only the full location list has its entries disposed; the data location list is just
    /// emptied. The native manager goes too, so the next Locations() reads the locations file.
    /// </summary>
    public static void Destroy()
    {
      if (_dataLocations != null)
        _dataLocations.Clear();

      if (_locations != null)
      {
        foreach (LocationAdapter locx in _locations)
        {
          if (locx != null)
            locx.Dispose();
        }
        _locations.Clear();
      }
      _locations = null;
      _dataLocations = null;
      Module1.ReleaseLocationsManager();
    }
    #endregion

    #region Constructors and Destructors
    /// <summary>
    /// Requests cancellation of a running item worker without waiting for it, destroys the native
    /// location and disposes each item adapter. It then releases the location and nulls the
    /// pointer, so a repeated call skips the release.
    /// </summary>
    unsafe private void destroyResources()
    {
      if (_itemsWorker.IsBusy)
      {
        _itemsWorker.CancelAsync();
      }
      if (_loc != null)
      {
        Module1.DestroyLocation(_loc);
      }
      if (_items != null)
      {
        foreach (LocationItemAdapter lia in _items)
        {
          if (lia != null)
            lia.Dispose();
        }
        _items.Clear();
      }
      if (_loc != null)
      {
        Module1.ReleaseAndDeleteLocation(_loc, 1u);
        _loc = null;
      }
    }
    #endregion

    #region Properties
    unsafe public NativeLocationHandle* Loc
    {
      get
      {
        return (_loc);
      }
    }

    unsafe public int Type
    {

      get
      {
        int type = 0;
        if (Module1.GetLocationPointer(_loc) != null)
        {
          type = (int)Module1.GetLocationFlags(Module1.GetLocationPointer(_loc));
        }
        return (type);
      }
    }

    public List<LocationItemAdapter> Items
    {
      get
      {
        // DirectoryInfo caches Exists, so the old value is read before Refresh. isThere is true
        // when the directory appeared or disappeared since the last check; either that or a
        // missing directory forces a full Refresh.
        if (_dirInfo != null)
        {
          bool wasThere = _dirInfo.Exists;
          _dirInfo.Refresh();
          bool isThere = (wasThere != _dirInfo.Exists);
          if (!_dirInfo.Exists || isThere)
          {
            Refresh();
            return _items;
          }
        }
        // An empty list is treated like an unloaded one, so a location with no items reloads on
        // every read.
        if ((_items == null) || (_items.Count < 1))
        {
          InitItems();
        }
        return _items;
      }
    }
    
    /// <summary>
    /// Always reports false and ignores assigned values; RowLimit likewise always reports 0.
    /// </summary>
    public bool LimitRows
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get 
      {
        bool ret = false;
        return (ret);
      }
      [param: MarshalAs(UnmanagedType.U1)]
      set { }
    }

    public int RowLimit
    {
      get 
      {
        int val = 0;
        return (val);
      }
      set { }
    }
    #endregion //Properties

    #region Public Methods
    /// <summary>
    /// Returns the position of lia, matched by ==, in Items, or Items.Count when it is absent (3
    /// items with no match gives 3). Reading Items may reload the list first.
    /// </summary>
    public int IndexOf (LocationItemAdapter lia )
    {
    int j;
        List<LocationItemAdapter> itms = null;
        itms = this.Items;
    for (j = 0; j < itms.Count; j ++)
    {
      if (lia == itms[j])
        break;
    }

    int i = Items.IndexOf (lia );
    return (j);
  }
    #endregion //Public Methods

    #region Events
    public event LocationItemsCountChangedHandler OnItemsCountChanged;
    protected void raise_OnItemsCountChanged (Object value0, int value1 )
    {
      LocationItemsCountChangedHandler local_func = null;
      local_func = OnItemsCountChanged;
      if ( local_func != null)
        local_func(value0, value1);
    }

    protected void ItemsCountChanged(int newCount)
    {
      raise_OnItemsCountChanged(this, newCount);
    }
    #endregion //Events

    #region Implementation
    private void watcher_ItemCreated(object sender, FileSystemEventArgs e)
    {
      string dbg = "Created ";
      dbg += e.FullPath;
    }

    private void watcher_ItemDeleted(object sender, FileSystemEventArgs e)
    {
      string dbg = "Deleted ";
      dbg += e.FullPath;
    }

    private void watcher_ItemRenamed(object sender, RenamedEventArgs e)
    {
      string dbg = "Renamed [";
      dbg += e.OldFullPath;
      dbg += "] to [";
      dbg += e.FullPath;
      dbg += "]";
    }

    /// <summary>
    /// The timer and its Elapsed handler are set up only once, so repeated calls add no extra
    /// handlers; each call just enables the 1000 ms timer.
    /// </summary>
    protected void StartChecking()
    {
      if (_checkDirTimer == null)
      {
        _checkDirTimer = new System.Timers.Timer(1000);
        _checkDirTimer.Elapsed += new ElapsedEventHandler(OnCheckDirTimerEvent);
        _checkDirTimer.Interval = 1000;
      }
      _checkDirTimer.Enabled = true;
    }

    protected void StopChecking()
    {
      // The timer is only disabled, not disposed, so StartChecking can resume it.
      if (_checkDirTimer != null)
      {
        _checkDirTimer.Enabled = false;
      }
    }

    /// <summary>
    /// Counts the items directly after idx whose Level is greater than its own, stopping at the
    /// first item at the same or a shallower level. For levels 0,1,2,1,0 this gives 3 for idx 0 and
    /// 1 for idx 1.
    /// </summary>
    private int ObtainExpandedChildrenCount(int idx)
    {
      int childrenCount, i;
      LocationItemAdapter lia = _items[idx];
      int level = lia.Level;
      LocationItemAdapter ln = null;
      childrenCount = 0;
      for (i = idx + 1; i < _items.Count; i++)
      {
        ln = _items[i];
        int ln_Level = ln.Level;
        if (ln_Level <= level)
        {
          break;
        }
        childrenCount++;
      }
      return (childrenCount);
    }

    private void itemsWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        // ProgressPercentage carries an item count here, not a percentage. The new rows are swapped
        // in here, on the user-interface thread, so they never replace the list while Add or Remove
        // is changing it.
        _items = (List<LocationItemAdapter>)e.UserState;
        ItemsCountChanged(e.ProgressPercentage);
    }

    private void itemsWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
    {
      // Reports the final count once the worker ends, whether it finished, failed or was
      // cancelled.
      ItemsCountChanged(_items.Count);
    }
    #endregion //Implementation

    #region Locations List
    /// <summary>
    /// The user's locations, loaded once into the native manager from the locations file.
    /// </summary>
    unsafe public static List<LocationAdapter> Locations()
    {
      if (_locations == null)
      {
        _locations = new List<LocationAdapter>();
        if (Module1.ddh == null)
        {
          LocationsManager* manager = (LocationsManager*)Module1.@new(28u);
          Module1.ConstructLocationsManager(manager);
          Module1.ddh = manager;
          if (File.Exists(LocationsFile()))
            ReadLocationsArchive(LocationsFile());
        }
        // The manager's list keeps its head node at 20; each adapter gets its own handle on the
        // location, sharing the list's count.
        std.cy._Node* head = *(std.cy._Node**)((byte*)Module1.ddh + 20);
        std.cy._Node* node = *Module1.LocationNodeNext(head);
        while (node != head)
        {
          _locations.Add(new LocationAdapter(CopyHandle((NativeLocationHandle*)Module1.LocationNodeValue(node))));
          node = *Module1.LocationNodeNext(node);
        }
      }
      return _locations;
    }

    /// <summary>
    /// Writes the locations list to the locations file (DAQLOG_HOME, or DAQLog in the user's
    /// application data folder).
    /// </summary>
    unsafe public static void SaveLocations()
    {
      if (Module1.ddh == null)
        return;
      string file = LocationsFile();
      Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
      WriteLocationsArchive(file);
    }

    /// <summary>
    /// Adds a location of the given type (eLocationType) to the list and saves the list. A logger
    /// is listed only while attached, so it stays out of the saved list.
    /// </summary>
    unsafe public static LocationAdapter Create(string name, string path, int type)
    {
      List<LocationAdapter> locations = Locations();
      galsaren.Location* p = Module1.qne();
      Module1.qog(p);
      byte* text = stackalloc byte[28];
      ToNative((std.al*)text, name);
      Module1.tyh(p, (std.al*)text);
      Module1.xph((std.al*)text);
      ToNative((std.al*)text, path);
      Module1.xpm(Module1.LocationText(p), (std.al*)text);
      Module1.xph((std.al*)text);
      Module1.SetLocationFlags(p, type);
      NativeLocationHandle* handle = (NativeLocationHandle*)Module1.@new(8u);
      Module1.InitSharedHandle(handle, p);
      if (type != (int)eLocationType.LoggerDevice)
        Module1.AppendLocation(Module1.ddh, handle);
      LocationAdapter la = new LocationAdapter(handle);
      locations.Add(la);
      if ((_dataLocations != null) && (type == (int)eLocationType.DataStore))
        _dataLocations.Add(la);
      SaveLocations();
      return la;
    }

    /// <summary>
    /// Takes the location off the list, saves the list and disposes the adapter.
    /// </summary>
    unsafe public static void Remove(LocationAdapter la)
    {
      Module1.EraseLocation(Module1.ddh, Module1.GetLocationPointer(la._loc));
      Locations().Remove(la);
      if (_dataLocations != null)
        _dataLocations.Remove(la);
      SaveLocations();
      la.StopChecking();
      la.Dispose();
    }

    private static string LocationsFile()
    {
      string home = Environment.GetEnvironmentVariable("DAQLOG_HOME");
      if (String.IsNullOrEmpty(home))
        home = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DAQLog");
      return System.IO.Path.Combine(home, "locations.xml");
    }

    unsafe private static NativeLocationHandle* CopyHandle(NativeLocationHandle* source)
    {
      NativeLocationHandle* handle = (NativeLocationHandle*)Module1.@new(8u);
      *(int*)handle = *(int*)source;
      Module1.SharedCountCopy((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)source + 4));
      return handle;
    }

    /// <summary>
    /// Constructs a native string in the 28 bytes at text, holding s in the ANSI code page; the
    /// caller destroys it with Module1.xph before the bytes are used again.
    /// </summary>
    unsafe internal static void ToNative(std.al* text, string s)
    {
      Module1.xqf(text);
      byte[] bytes = System.Text.Encoding.Default.GetBytes(s == null ? "" : s);
      fixed (byte* b = bytes)
      {
        Module1.AppendStringBytes(text, b, (uint)bytes.Length);
      }
    }

    /// <summary>
    /// The native copy (boost copy_file with fail_if_exists): an existing target is refused with
    /// an IOException.
    /// </summary>
    unsafe internal static void CopyFile(string from, string to)
    {
      byte* source = stackalloc byte[28];
      byte* target = stackalloc byte[28];
      Module1.memset(source, 0, 28u);
      Module1.memset(target, 0, 28u);
      Module1.NativeWideStringRelease(source);
      Module1.NativeWideStringRelease(target);
      Module1.NativeWideStringAssign(source, from);
      Module1.NativeWideStringAssign(target, to);
      try
      {
        Module1.CopyFile((boost.filesystem3.FilePath*)source, (boost.filesystem3.FilePath*)target);
      }
      finally
      {
        Module1.NativeWideStringRelease(source);
        Module1.NativeWideStringRelease(target);
      }
    }

    /// <summary>
    /// Saves the manager's list as the element "Locations" of an XML archive in file.
    /// </summary>
    unsafe private static void WriteLocationsArchive(string file)
    {
      IntPtr name = Marshal.StringToHGlobalAnsi("Locations");
      boost.archive.xml_oarchive* ar = Module1.OpenXmlOArchive(file);
      try
      {
        SerializationContext context;
        Module1.SetContextName(&context, (sbyte*)name, Module1.ddh);
        // The archive's interface part, which the save and load chains start from, is 9 bytes in.
        Module1.CreateXmlOutputArchive((boost.archive.detail.OArchiveDetail*)((byte*)ar + 9), &context);
      }
      finally
      {
        Module1.CloseXmlOArchive(ar);
        Marshal.FreeHGlobal(name);
      }
    }

    /// <summary>
    /// Loads the element "Locations" of the XML archive in file into the manager's list.
    /// </summary>
    unsafe private static void ReadLocationsArchive(string file)
    {
      IntPtr name = Marshal.StringToHGlobalAnsi("Locations");
      boost.archive.xml_iarchive* ar = Module1.OpenXmlIArchive(file);
      try
      {
        SerializationContext context;
        Module1.SetContextName(&context, (sbyte*)name, Module1.ddh);
        // The archive's interface part, which the save and load chains start from, is 9 bytes in.
        Module1.CreateXmlInputArchive((boost.archive.detail.IArchiveDetail*)((byte*)ar + 9), &context);
      }
      finally
      {
        Module1.CloseXmlIArchive(ar);
        Marshal.FreeHGlobal(name);
      }
    }

    /// <summary>
    /// Writes the settings as the element "Settings" of an XML archive in file (a .set file).
    /// </summary>
    unsafe internal static void WriteSettingsArchive(galsaren.lgr5300.USB1616LGRConfig* cfg, string file)
    {
      IntPtr name = Marshal.StringToHGlobalAnsi("Settings");
      boost.archive.xml_oarchive* ar = Module1.OpenXmlOArchive(file);
      try
      {
        boost.serialization.aaz nvp;
        Module1.MakeNvp(&nvp, (sbyte*)name, cfg);
        // The config chain reaches the interface part 8 bytes in.
        Module1.WriteNvp((boost.archive.detail.ga*)((byte*)ar + 8), &nvp);
      }
      finally
      {
        Module1.CloseXmlOArchive(ar);
        Marshal.FreeHGlobal(name);
      }
    }

    /// <summary>
    /// Reads the element "Settings" of the settings archive in file into a constructed
    /// configuration.
    /// </summary>
    unsafe internal static void ReadSettingsArchive(galsaren.lgr5300.USB1616LGRConfig* cfg, string file)
    {
      IntPtr name = Marshal.StringToHGlobalAnsi("Settings");
      boost.archive.xml_iarchive* ar = Module1.OpenXmlIArchive(file);
      try
      {
        Module1.LoadConfigObject(ar, (sbyte*)name, cfg);
      }
      finally
      {
        Module1.CloseXmlIArchive(ar);
        Marshal.FreeHGlobal(name);
      }
    }

    /// <summary>
    /// A default configuration in the 496 bytes at cfg: an empty settings item with the default
    /// scan, event and trigger settings.
    /// </summary>
    unsafe private static void ConstructConfig(galsaren.lgr5300.USB1616LGRConfig* cfg)
    {
      Module1.ConstructLocationItem((galsaren.LocationItem*)cfg, 496u);
      Module1.tss((galsaren.LocationItem*)cfg, (int)eLocationItemType.Configs);
      Module1.InitScanConfig(cfg);
      Module1.InitEventConfig(cfg);
      Module1.InitTriggerConfig(cfg);
      Module1.InitChannelLists(cfg);
      Module1.InitAiChannelQueue(cfg);
    }
    #endregion //Locations List

    #region Location Construction
    unsafe private LocationAdapter(NativeLocationHandle* loc)
    {
      _loc = loc;
      _syncContext = SynchronizationContext.Current;
      _watcher = new FileSystemWatcher();
      _watcher.Created += new FileSystemEventHandler(watcher_ItemCreated);
      _watcher.Deleted += new FileSystemEventHandler(watcher_ItemDeleted);
      _watcher.Renamed += new RenamedEventHandler(watcher_ItemRenamed);
      _itemsWorker = new BackgroundWorker();
      _itemsWorker.WorkerReportsProgress = true;
      _itemsWorker.WorkerSupportsCancellation = true;
      _itemsWorker.DoWork += new DoWorkEventHandler(itemsWorker_UpdateItems);
      _itemsWorker.ProgressChanged += new ProgressChangedEventHandler(itemsWorker_ProgressChanged);
      _itemsWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(itemsWorker_Completed);
      // A logger is found by its device path, not a folder: it has no items and is made ready by
      // the device notifications.
      if (Type != (int)eLocationType.LoggerDevice)
      {
        _dirInfo = new DirectoryInfo(FolderPath);
        IsReady = _dirInfo.Exists;
        if (_dirInfo.Exists)
        {
          _watcher.Path = _dirInfo.FullName;
          _watcher.IncludeSubdirectories = true;
          _watcher.EnableRaisingEvents = true;
        }
      }
      if ((Type == (int)eLocationType.DataStore) && (Builder == null))
        CreateBuilder();
      StartChecking();
    }

    /// <summary>
    /// A data folder's naming options: none of the folder options, base names "log" and "evt".
    /// </summary>
    unsafe private void CreateBuilder()
    {
      galsaren.PathBuilder* pb = Module1.qsx();
      Module1.ConstructPathBuilder(pb);
      Module1.InitSharedHandle(Module1.GetLocationPathBuilder(Native), pb);
      byte* text = stackalloc byte[28];
      ToNative((std.al*)text, "log");
      Module1.SetDataName(pb, (std.ErrorMessageBuffer*)text);
      Module1.xph((std.al*)text);
      ToNative((std.al*)text, "evt");
      Module1.SetEventName(pb, (std.ErrorMessageBuffer*)text);
      Module1.xph((std.al*)text);
    }

    /// <summary>
    /// The folder behind the location; a bare drive ("E:") means its root.
    /// </summary>
    private string FolderPath
    {
      get
      {
        string path = Path;
        if (path.EndsWith(":"))
          path += System.IO.Path.DirectorySeparatorChar;
        // A drive letter is reached through the drive calls' own mapping (stubs/Windows.cs).
        return Module1.ToHostPath(path);
      }
    }
    #endregion //Location Construction

    #region Location Properties
    unsafe private galsaren.Location* Native
    {
      get { return Module1.GetLocationPointer(_loc); }
    }

    unsafe public string Name
    {
      get { return Module1.NativeNarrowStringValue(Module1.GetNameField(Native)); }
    }

    unsafe public string Path
    {
      get { return Module1.NativeNarrowStringValue(Module1.LocationText(Native)); }
    }

    public string Hint
    {
      get { return Path; }
    }

    /// <summary>
    /// The drive, folder or device is there. Kept in the location's ready byte.
    /// </summary>
    unsafe public bool IsReady
    {
      get { return Module1.IsLocked(Native); }
      set { Module1.txv(Native, value); }
    }

    /// <summary>
    /// A logger is listed under its serial number; other locations have none.
    /// </summary>
    public string SerialNo
    {
      get { return (Type == (int)DeviceLocationType.kSerial) ? Name : ""; }
    }

    public string TypeName
    {
      get
      {
        switch (Type)
        {
          case (int)eLocationType.CardReader:
            return "SD Drive";
          case (int)eLocationType.ConfigStore:
            return "Logger Settings";
          case (int)eLocationType.DataStore:
            return "Data Files";
          case (int)eLocationType.LoggerDevice:
            return "Logger Device";
        }
        return "";
      }
    }

    unsafe public string Description
    {
      get { return Module1.NativeNarrowStringValue(Module1.GetLocationDescription(Native)); }
      set
      {
        byte* text = stackalloc byte[28];
        ToNative((std.al*)text, value);
        Module1.xzq(Native, (std.al*)text);
        Module1.xph((std.al*)text);
        SaveLocations();
      }
    }
    #endregion //Location Properties

    #region Data File Naming
    unsafe private galsaren.PathBuilder* Builder
    {
      get { return Module1.GetPathBuilder(Module1.GetLocationPathBuilder(Native)); }
    }

    /// <summary>
    /// Converted files go under a folder named after the device (the builder's insert byte).
    /// </summary>
    unsafe public bool IncludeDeviceName
    {
      get { return (Builder != null) && Module1.GetInsertMode(Builder); }
      set
      {
        Module1.SetInsertMode(Builder, value);
        SaveLocations();
      }
    }

    /// <summary>
    /// Converted files go under a folder named after the serial number (the collapse byte).
    /// </summary>
    unsafe public bool IncludeSerialNo
    {
      get { return (Builder != null) && Module1.GetCollapseMode(Builder); }
      set
      {
        Module1.SetCollapseMode(Builder, value);
        SaveLocations();
      }
    }

    /// <summary>
    /// YYYYMMDD becomes YYYY\MM\DD; turning it on turns hyphenation off.
    /// </summary>
    unsafe public bool SplitDateDirectory
    {
      get { return (Builder != null) && Module1.GetSplitMode(Builder); }
      set
      {
        Module1.SetSplitMode(Builder, value);
        SaveLocations();
      }
    }

    /// <summary>
    /// YYYYMMDD becomes YYYY-MM-DD; turning it on turns splitting off.
    /// </summary>
    unsafe public bool HyphenateDateDirectory
    {
      get { return (Builder != null) && Module1.GetHyphenMode(Builder); }
      set
      {
        Module1.SetHyphenMode(Builder, value);
        SaveLocations();
      }
    }

    unsafe public string DataLogBaseName
    {
      get { return (Builder == null) ? "" : Module1.NativeNarrowStringValue(Module1.GetDataName(Builder)); }
      set
      {
        byte* text = stackalloc byte[28];
        ToNative((std.al*)text, value);
        Module1.xpm((std.al*)Module1.GetDataName(Builder), (std.al*)text);
        Module1.xph((std.al*)text);
        SaveLocations();
      }
    }

    unsafe public string EventLogBaseName
    {
      get { return (Builder == null) ? "" : Module1.NativeNarrowStringValue(Module1.GetEventName(Builder)); }
      set
      {
        byte* text = stackalloc byte[28];
        ToNative((std.al*)text, value);
        Module1.xpm((std.al*)Module1.GetEventName(Builder), (std.al*)text);
        Module1.xph((std.al*)text);
        SaveLocations();
      }
    }

    /// <summary>
    /// Where a logger file lands in this folder: ".\20100507\log12345.dat" from "LGR-5329" with
    /// serial number "123456789012" becomes ".\LGR-5329\123456789012\2010-05-07\log12345.dat"
    /// with every option on and hyphenation chosen. The file keeps its number after the base name
    /// ("log" for data files, "evt" for event files by default).
    /// </summary>
    public string GetDestPath(string src, string devName, string sn)
    {
      string sep = "\\";
      string dateDir = System.IO.Path.GetFileName(System.IO.Path.GetDirectoryName(src));
      string file = System.IO.Path.GetFileName(src);
      string ext = System.IO.Path.GetExtension(file);
      string number = System.IO.Path.GetFileNameWithoutExtension(file).TrimStart("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ_-".ToCharArray());
      string baseName = (String.Compare(ext, ".evt", true) == 0) ? EventLogBaseName : DataLogBaseName;
      if ((dateDir.Length == 8) && SplitDateDirectory)
        dateDir = dateDir.Substring(0, 4) + sep + dateDir.Substring(4, 2) + sep + dateDir.Substring(6, 2);
      else if ((dateDir.Length == 8) && HyphenateDateDirectory)
        dateDir = dateDir.Substring(0, 4) + "-" + dateDir.Substring(4, 2) + "-" + dateDir.Substring(6, 2);
      string dest = ".";
      if (IncludeDeviceName)
        dest += sep + devName;
      if (IncludeSerialNo)
        dest += sep + sn;
      return dest + sep + dateDir + sep + baseName + number + ext;
    }
    #endregion //Data File Naming

    #region Items
    /// <summary>
    /// Lists the folder: .set files (type 1) and .dat files (type 2), and under data folders and SD
    /// drives the subfolders holding them as collapsed nodes (type 512).
    /// </summary>
    public void InitItems()
    {
      _items = ScanItems();
    }

    /// <summary>
    /// Lists the folder again and reports the new row count; the old rows are left to their
    /// holders, as the background update leaves them.
    /// </summary>
    public void Refresh()
    {
      _items = ScanItems();
      ItemsCountChanged(_items.Count);
    }

    /// <summary>
    /// Shows the rows below the node at index (and below its expanded subnodes), or takes them
    /// away.
    /// </summary>
    public void PrepareNodes(int index, bool expanded)
    {
      if (expanded)
      {
        List<LocationItemAdapter> rows = new List<LocationItemAdapter>();
        AddVisibleRows(rows, _items[index]);
        _items.InsertRange(index + 1, rows);
      }
      else
      {
        _items.RemoveRange(index + 1, ObtainExpandedChildrenCount(index));
      }
    }

    /// <summary>
    /// The data files that converting lia means: lia itself for a data file, every data file below
    /// it for a folder node.
    /// </summary>
    public List<LocationItemAdapter> ObtainAllDataFiles(LocationItemAdapter lia)
    {
      List<LocationItemAdapter> files = new List<LocationItemAdapter>();
      if (lia.IsNode)
      {
        if (lia._children != null)
        {
          foreach (LocationItemAdapter kid in lia._children)
            files.AddRange(ObtainAllDataFiles(kid));
        }
      }
      else if (lia.Type == (int)eLocationItemType.DataFile)
      {
        files.Add(lia);
      }
      return files;
    }

    /// <summary>
    /// Creates a new item; for settings (eLocationItemType.Configs) the wizard is shown over a
    /// default configuration, and on Finish the settings are written to "name.set" in the folder.
    /// Returns null when cancelled.
    /// </summary>
    unsafe public LocationItemAdapter Add(int itemType)
    {
      if (itemType != (int)eLocationItemType.Configs)
        return null;
      galsaren.lgr5300.USB1616LGRConfig* cfg = (galsaren.lgr5300.USB1616LGRConfig*)Module1.@new(496u);
      ConstructConfig(cfg);
      boost.configuration_p* config = (boost.configuration_p*)Module1.@new(8u);
      Module1.InitSharedHandle(config, cfg);
      NativeItemHandle* handle = (NativeItemHandle*)Module1.@new(8u);
      *(int*)handle = *(int*)config;
      Module1.SharedCountCopy((boost.detail.shared_count*)((byte*)handle + 4), (boost.detail.shared_count*)((byte*)config + 4));
      LocationItemAdapter lia = new LocationItemAdapter(handle, this);
      lia._configLoaded = true;

      DialogResult result;
      using (DAQLog.NewConfigDialog dlg = new DAQLog.NewConfigDialog(this, config, null))
      {
        result = dlg.ShowDialog();
      }
      if (result != DialogResult.OK)
      {
        lia.Dispose();
        return null;
      }

      string name = lia.Name;
      if (name.Length == 0)
        name = "Settings";
      string file = System.IO.Path.Combine(FolderPath, name + ".set");
      for (int n = 2; File.Exists(file); n++)
        file = System.IO.Path.Combine(FolderPath, name + " (" + n + ").set");
      SetItemPath((galsaren.LocationItem*)cfg, file);
      if (lia.Name.Length == 0)
        lia.Name = System.IO.Path.GetFileNameWithoutExtension(file);
      lia.Save();
      if (_items == null)
      {
        InitItems();
        foreach (LocationItemAdapter row in _items)
        {
          if (String.Compare(row.Path, file, true) == 0)
          {
            lia.Dispose();
            return row;
          }
        }
      }
      InsertRow(lia);
      return lia;
    }

    /// <summary>
    /// Copies the item's file into this folder or onto the SD card (a data file with its event
    /// file); a logger takes the settings over USB.
    /// </summary>
    unsafe public bool Add(LocationItemAdapter lia)
    {
      if (Type == (int)eLocationType.LoggerDevice)
        return DeployToLogger(lia);
      return Add(lia.Path);
    }

    /// <summary>
    /// Writes the settings image of a settings item into the attached logger's memory over USB;
    /// false when the logger is not attached or the write fails.
    /// </summary>
    unsafe private bool DeployToLogger(LocationItemAdapter lia)
    {
      if (lia.Type != (int)eLocationItemType.Configs)
        return false;
      boost.UsbDevice* device = DAQLog.UsbDeviceFunctions.openDevice(Path);
      if (device == null)
        return false;
      bool written = Module1.WriteSettingsToDevice(DAQLog.UsbDeviceFunctions.getDeviceHandle(device), lia.Config);
      DAQLog.UsbDeviceFunctions.releaseDevice(device);
      DAQLog.UsbDeviceFunctions.freeDevice(device);
      return written;
    }

    /// <summary>
    /// Copies a dropped file into the folder (a .dat with its sibling .evt) and lists it. False when
    /// the location is a logger, or the copy fails (e.g. the file is already there).
    /// </summary>
    public bool Add(string path)
    {
      if ((Type == (int)eLocationType.LoggerDevice) || !Directory.Exists(FolderPath))
        return false;
      string target = System.IO.Path.Combine(FolderPath, System.IO.Path.GetFileName(path));
      try
      {
        CopyFile(path, target);
        string evt = System.IO.Path.ChangeExtension(path, "evt");
        if ((String.Compare(System.IO.Path.GetExtension(path), ".dat", true) == 0) && File.Exists(evt))
          CopyFile(evt, System.IO.Path.ChangeExtension(target, "evt"));
      }
      catch (IOException)
      {
        return false;
      }
      if (_items != null)
        Refresh();
      return true;
    }

    /// <summary>
    /// Deletes the item's files (a .dat with its sibling .evt; a folder node with everything in
    /// it) and takes its rows off the list.
    /// </summary>
    public void Remove(LocationItemAdapter lia)
    {
      string path = lia.Path;
      if (lia.IsNode)
      {
        if (Directory.Exists(path))
          Directory.Delete(path, true);
      }
      else
      {
        File.Delete(path);
        if (lia.Type == (int)eLocationItemType.DataFile)
          File.Delete(System.IO.Path.ChangeExtension(path, "evt"));
      }
      int index = _items.IndexOf(lia);
      if (index >= 0)
      {
        int rows = ObtainExpandedChildrenCount(index) + 1;
        _items.RemoveRange(index, rows);
      }
      foreach (LocationItemAdapter node in _items)
      {
        if (node._children != null)
          RemoveChild(node, lia);
      }
      List<LocationItemAdapter> gone = new List<LocationItemAdapter>();
      gone.Add(lia);
      DisposeItems(gone);
    }

    private static void RemoveChild(LocationItemAdapter node, LocationItemAdapter lia)
    {
      if (node._children.Remove(lia))
        return;
      foreach (LocationItemAdapter kid in node._children)
      {
        if (kid._children != null)
          RemoveChild(kid, lia);
      }
    }

    /// <summary>
    /// Puts a new top-level row where the sort order wants it, before the first top-level row
    /// that sorts after it.
    /// </summary>
    private void InsertRow(LocationItemAdapter lia)
    {
      for (int i = 0; i < _items.Count; i++)
      {
        if ((_items[i].Level == 0) && (lia.CompareTo(_items[i]) < 0))
        {
          _items.Insert(i, lia);
          return;
        }
      }
      _items.Add(lia);
    }

    private static void AddVisibleRows(List<LocationItemAdapter> rows, LocationItemAdapter node)
    {
      if (node._children == null)
        return;
      foreach (LocationItemAdapter kid in node._children)
      {
        rows.Add(kid);
        if (kid.IsExpanded)
          AddVisibleRows(rows, kid);
      }
    }

    private List<LocationItemAdapter> ScanItems()
    {
      List<LocationItemAdapter> rows = new List<LocationItemAdapter>();
      if ((_dirInfo != null) && Directory.Exists(FolderPath))
      {
        _scanTime = Directory.GetLastWriteTimeUtc(FolderPath);
        rows = ScanFolder(FolderPath, 0);
      }
      return rows;
    }

    /// <summary>
    /// One folder level, sorted: nodes first, then data files, then settings, newest name first.
    /// Subfolders with nothing to list are left out.
    /// </summary>
    private List<LocationItemAdapter> ScanFolder(string folder, int level)
    {
      List<LocationItemAdapter> rows = new List<LocationItemAdapter>();
      bool nodes = (Type == (int)eLocationType.DataStore) || (Type == (int)eLocationType.CardReader);
      if (nodes)
      {
        foreach (string dir in Directory.GetDirectories(folder))
        {
          List<LocationItemAdapter> kids = ScanFolder(dir, level + 1);
          if (kids.Count > 0)
          {
            LocationItemAdapter node = MakeItem(dir, 512, level);
            node._children = kids;
            rows.Add(node);
          }
        }
      }
      foreach (string file in Directory.GetFiles(folder))
      {
        string ext = System.IO.Path.GetExtension(file);
        if (String.Compare(ext, ".set", true) == 0)
          rows.Add(MakeItem(file, (int)eLocationItemType.Configs, level));
        else if (String.Compare(ext, ".dat", true) == 0)
          rows.Add(MakeItem(file, (int)eLocationItemType.DataFile, level));
      }
      rows.Sort();
      return rows;
    }

    /// <summary>
    /// A native item for a file or folder: a node (type 256 and up) is a LocationItemNode flagged
    /// as a folder; a settings item is a default configuration, read from its file when first
    /// used (LocationItemAdapter.Config). The label is the file name without extension.
    /// </summary>
    unsafe private LocationItemAdapter MakeItem(string path, int type, int level)
    {
      uint size = 316u;
      if (type >= 256)
        size = 348u;
      else if (type == (int)eLocationItemType.Configs)
        size = 496u;
      galsaren.LocationItem* item = (galsaren.LocationItem*)Module1.@new(size);
      if (type == (int)eLocationItemType.Configs)
        ConstructConfig((galsaren.lgr5300.USB1616LGRConfig*)item);
      else
        Module1.ConstructLocationItem(item, size);
      Module1.qvw(item, level);
      Module1.tss(item, type);
      SetItemPath(item, path);
      byte* text = stackalloc byte[28];
      ToNative((std.al*)text, System.IO.Path.GetFileNameWithoutExtension(path));
      Module1.SetLocationLabel(item, (std.ErrorMessageBuffer*)text);
      Module1.xph((std.al*)text);
      if (type >= 256)
        Module1.SetNodeIsFolder((galsaren.LocationItemNode*)item, true);
      NativeItemHandle* handle = (NativeItemHandle*)Module1.@new(8u);
      Module1.InitSharedHandle(handle, item);
      return new LocationItemAdapter(handle, this);
    }

    /// <summary>
    /// The item's full path, its file name (with the name and display caches cleared) and its
    /// extension.
    /// </summary>
    unsafe private static void SetItemPath(galsaren.LocationItem* item, string path)
    {
      byte* text = stackalloc byte[28];
      ToNative((std.al*)text, path);
      Module1.xpm((std.al*)Module1.GetLocationPath(item), (std.al*)text);
      Module1.xph((std.al*)text);
      ToNative((std.al*)text, System.IO.Path.GetFileName(path));
      Module1.tse(item, (std.al*)text);
      Module1.xph((std.al*)text);
      ToNative((std.al*)text, System.IO.Path.GetExtension(path));
      Module1.tsu(item, (std.al*)text);
      Module1.xph((std.al*)text);
    }

    /// <summary>
    /// Disposes the rows and every row below their nodes, each once.
    /// </summary>
    private static void DisposeItems(List<LocationItemAdapter> rows)
    {
      if (rows == null)
        return;
      List<LocationItemAdapter> all = new List<LocationItemAdapter>();
      CollectItems(all, rows);
      foreach (LocationItemAdapter lia in all)
        lia.Dispose();
    }

    private static void CollectItems(List<LocationItemAdapter> all, List<LocationItemAdapter> rows)
    {
      foreach (LocationItemAdapter lia in rows)
      {
        if (!all.Contains(lia))
          all.Add(lia);
        if (lia._children != null)
          CollectItems(all, lia._children);
      }
    }
    #endregion //Items

    #region Polling
    /// <summary>
    /// Every second: the ready flag follows the folder's presence, and when the folder's contents
    /// changed since the last listing the list is rebuilt in the background (started on the thread
    /// that made the location, so its events arrive there).
    /// </summary>
    unsafe private void OnCheckDirTimerEvent(object source, ElapsedEventArgs e)
    {
      if ((_loc == null) || (_dirInfo == null))
        return;
      bool isThere = Directory.Exists(FolderPath);
      if (isThere != IsReady)
        IsReady = isThere;
      if (isThere && (_items != null) && (Directory.GetLastWriteTimeUtc(FolderPath) != _scanTime))
      {
        _scanTime = Directory.GetLastWriteTimeUtc(FolderPath);
        if (_syncContext != null)
          _syncContext.Post(new SendOrPostCallback(StartItemsWorker), null);
        else
          StartItemsWorker(null);
      }
    }

    private void StartItemsWorker(object state)
    {
      if (!_itemsWorker.IsBusy)
        _itemsWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Lists the folder off the user-interface thread and hands the new rows to
    /// itemsWorker_ProgressChanged; the old rows are left to their holders (the view may still show
    /// them).
    /// </summary>
    private void itemsWorker_UpdateItems(object sender, DoWorkEventArgs e)
    {
      List<LocationItemAdapter> rows = ScanItems();
      if (_itemsWorker.CancellationPending)
      {
        e.Cancel = true;
        DisposeItems(rows);
        return;
      }
      _itemsWorker.ReportProgress(rows.Count, rows);
    }
    #endregion //Polling

    #region Data

    unsafe private NativeLocationHandle* _loc;
    private List<LocationItemAdapter> _items;
    readonly private FileSystemWatcher _watcher;
    private BackgroundWorker _itemsWorker;
    private DirectoryInfo _dirInfo;
    private System.Timers.Timer _checkDirTimer;
    private SynchronizationContext _syncContext;
    private DateTime _scanTime;
    #endregion //Data

    #region IDisposable Members

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
      if (disposing)
      {
        if (_checkDirTimer != null)
        {
          _checkDirTimer.Enabled = false;
          _checkDirTimer.Dispose();
          _checkDirTimer = null;
        }
        try
        {
          destroyResources();
        }
        finally
        {
          _watcher.Dispose();
        }
      }
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}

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
    /// When lia is deeper, paths compare in ascending order, ignoring case. Otherwise, different
    /// types order by lia.Type - Type, so the higher Type sorts first (4 against 2 gives -2). Equal
    /// types compare paths in reverse order. lia must not be null.
    /// </summary>
    public virtual int CompareTo(LocationItemAdapter lia)
    {
      if (lia.Level > Level)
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
        if (Module1.GetItemPointer(_item) != null)
        {

          type = (int)Module1.GetItemLevel(Module1.GetWeakLocationItem(_item));
        }
        return (type);
      }
    }
    #endregion //Public Properities

    #region Protected Data
    unsafe NativeItemHandle* _item;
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
    /// emptied.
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
          type = (int)Module1.GetLocationFlags(Module1.GetLocation(_loc));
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
        // ProgressPercentage carries an item count here, not a percentage.
        ItemsCountChanged(e.ProgressPercentage);
    }

    private void itemsWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
    {
      // Reports the final count once the worker ends, whether it finished, failed or was
      // cancelled.
      ItemsCountChanged(_items.Count);
    }
    #endregion //Implementation

    #region Data

    unsafe private NativeLocationHandle* _loc;
    private List<LocationItemAdapter> _items;
    readonly private FileSystemWatcher _watcher;
    private BackgroundWorker _itemsWorker;
    private DirectoryInfo _dirInfo;
    private System.Timers.Timer _checkDirTimer;
    #endregion //Data

    #region IDisposable Members

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
      if (disposing)
      {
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

/*
 * Wraps a native location handle with its list of child LocationItemAdapter entries, a file-system
 * watcher and a one-second directory polling timer. Static helpers cache all locations and a
 * subset whose Type is 4, and Destroy disposes each cached location. Items refreshes or rebuilds
 * the child list on demand, and worker progress and completion both report a count through
 * OnItemsCountChanged. Dispose frees the handle and children first, then the timer and watcher
 * even if that fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Timers;

namespace galsaren
{
	public partial class LocationAdapter : IDisposable
	{
		private static List<LocationAdapter> _locations = null;
		private static List<LocationAdapter> _dataLocations = null;
		
		#region Static properties and methods

		public static List<LocationAdapter> DataLocations()
		{
			// Filtered on the first call only; later calls return the same list whatever
			// Locations() or each Type now holds.
			if (_dataLocations == null) {
				_dataLocations = new List<LocationAdapter>();
				foreach (LocationAdapter _loc in Locations())
					if (_loc.Type == 4)
						_dataLocations.Add(_loc);
			}
			return _dataLocations;
		}

		/// <summary>
		/// The filtered list is only cleared because its members are the same objects as in
		/// _locations, which are disposed once in the second loop.
		/// </summary>
		public static void Destroy()
		{
			if (_dataLocations != null) {
				_dataLocations.Clear();
				if (_dataLocations is IDisposable) {
					((IDisposable)_dataLocations).Dispose();
				}
			}
			if (_locations != null) {
				foreach (LocationAdapter _loc in _locations) {
					if (_loc != null) {
						((IDisposable)_loc).Dispose();
					}
				}
				_locations.Clear();
				if (_locations is IDisposable) {
					((IDisposable)_locations).Dispose();
				}
			}
		}

		#endregion

		/// <summary>
		/// Cancel is requested first, then the handle goes to Module1.qft while still set, child
		/// items are disposed, Module1.ptn gets the handle with 1u, and _loc is nulled so a repeat
		/// call skips both native calls.
		/// </summary>
		private unsafe void ReleaseResources()
		{
			if (_itemsWorker.IsBusy)
				_itemsWorker.CancelAsync();
			if (_loc != null) {
				Module1.qft(this._loc);
			}
			if (_items != null) {
				foreach (LocationItemAdapter _lia in _items) {
					if (_lia != null) {
						((IDisposable)_lia).Dispose();
					}
				}
				_items.Clear();
				if (_items is IDisposable) {
					((IDisposable)_items).Dispose();
				}
			}
			boost.w* ptr;
			ptr = this._loc;
			if (ptr != null) {
				Module1.ptn(ptr, 1u);
			}
			this._loc = null;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				try {
					ReleaseResources();
				} finally {
					// always dispose the watcher
					if (_checkDirTimer != null) {
						_checkDirTimer.Dispose();
						_checkDirTimer = null;
					}
					((IDisposable)this._watcher).Dispose();
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region Public properties and methods

		public unsafe boost.w* Loc {
			get { return _loc; }
		}

		public unsafe int Type
		{
			get {
				int result = 0;
				if (Module1.qxd(this._loc) != null) {
					result = Module1.uds(Module1.nsu(this._loc));
				}
				return result;
			}
		}

		public event LocationItemsCountChangedHandler OnItemsCountChanged;
		// Use raiseEvent to raise <see cref="ItemsCountChanged(int)"/> event.
		protected void raise_OnItemsCountChanged(object value0, int value1)
		{
			LocationItemsCountChangedHandler onItemsCountChangedEvent = null;
			onItemsCountChangedEvent = this.OnItemsCountChanged;
			if (onItemsCountChangedEvent != null){
				onItemsCountChangedEvent(value0, value1);
			}
		}

		/// <summary>
		/// Returns the manual loop's index, which equals Count, not -1, when lia is absent; reading
		/// Items may refresh or rebuild the list first.
		/// </summary>
		public int IndexOf(LocationItemAdapter lia)
		{
			int delta, i;
			List<LocationItemAdapter> loc;
			loc = this.Items;
			for (i = 0; i != loc.Count; ++i) {
				if (lia == loc[i]) {
					break;
				}
			}
			int index;
			index = this.Items.IndexOf(lia);
			delta = i;
			return delta;
		}

		#endregion

		#region private/protected methods

		protected void ItemsCountChanged(int newCount)
		{
			raise_OnItemsCountChanged(this, newCount);
		}
		
		/// <summary>
		/// The timer is made and wired once; later calls only re-enable it, so the handler is never
		/// attached twice.
		/// </summary>
		protected void StartChecking()
		{
			if (_checkDirTimer == null) {
				_checkDirTimer = new Timer(1000.0);
				_checkDirTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnCheckDirTimerEvent);
				_checkDirTimer.Interval = 1000.0;
			}
			_checkDirTimer.Enabled = true;
		}

		protected void StopChecking()
		{
			if (_checkDirTimer != null){
				_checkDirTimer.Enabled = false;
			}
		}

		private void watcher_ItemCreated(object sender, FileSystemEventArgs e)
		{
			string text;
			text = "Created ";
			text = text + e.FullPath;
		}

		private void watcher_ItemDeleted(object sender, FileSystemEventArgs e)
		{
			string text;
			text = "Deleted ";
			text = text + e.FullPath;
		}

		private void watcher_ItemRenamed(object sender, RenamedEventArgs e)
		{
			string text;
			text = "Renamed [";
			text = text + e.OldFullPath;
			text = text + "] to [";
			text = text + e.FullPath;
			text = text + "]";
		}

		/// <summary>
		/// Counts the items right after idx that sit deeper than it, stopping at the first at the
		/// same or a shallower level; levels 1,2,3,2,1 with idx 0 give 3.
		/// </summary>
		private int ObtainExpandedChildrenCount(int idx)
		{
			int delta, i;
			int level;
			LocationItemAdapter item;
			LocationItemAdapter lia;
			delta = 0;
			lia = _items[idx];
			level = lia.Level;
			i = idx + 1;
			while (i < _items.Count) {
				item = _items[i];
				if (item.Level <= level)
					break;
				++i;
				++delta;
			}
			return delta;
		}

		private void itemsWorker_UpdateItems(object sender, DoWorkEventArgs e)
		{
		}

		private void itemsWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			ItemsCountChanged(e.ProgressPercentage);
		}

		private void itemsWorker_Completed(object sender, RunWorkerCompletedEventArgs e)
		{
			int count = _items.Count;
			ItemsCountChanged(count);
		}

		#endregion

		#region attributes
		
		unsafe boost.w* _loc;

		private List<LocationItemAdapter> _items;

		public List<LocationItemAdapter> Items
		{
			get {
				List<LocationItemAdapter> funcResult;
				bool id;
				bool @if;

				// If the directory is missing or its existence flipped during Refresh,
				// this.Refresh() runs and _items is returned without InitItems; otherwise
				// InitItems runs only when the list is null or empty.
				if (_dirInfo != null) {
					@if = _dirInfo.Exists;
					_dirInfo.Refresh();
					int ts;
					if (@if != _dirInfo.Exists) {
						ts = 1;
					} else {
						ts = 0;
					}
					id = ts != 0;
					if (!_dirInfo.Exists || id) {
						this.Refresh();
						funcResult = _items;
						return funcResult;
					}
				}
				if (_items == null || _items.Count < 1) {
					InitItems();
				}
				funcResult = _items;
				return funcResult;
			}
		}

		readonly FileSystemWatcher _watcher;
		BackgroundWorker _itemsWorker;
		private DirectoryInfo _dirInfo;
		Timer _checkDirTimer;

		#endregion
	}
}

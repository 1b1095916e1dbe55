using System;

namespace galsaren
{
	public partial class LocationItemAdapter : IComparable<LocationItemAdapter>, IEquatable<LocationItemAdapter>, IDisposable
	{
		#region Constructors

		protected unsafe LocationItemAdapter()
		{
			_item = null;
		}

		#endregion

		#region Public

		/// <summary>
		/// Returns 0 when the native item reports nothing, so items with no data compare as type 0.
		/// </summary>
		public unsafe int Type
		{
			get
			{
				int result = 0;
				if (Module1.tzv(this._item) != null) {
					result = Module1.tss(Module1.qvx(this._item));
				}
				return result;
			}
		}

		/// <summary>
		/// The order depends on the Levels. When lia is at the same level, a higher Type sorts
		/// first and a tie falls back to a case-insensitive Path compare in reverse order. At
		/// different levels, Path is compared forward. For example, Types 2 and 5 at one level
		/// give 5 - 2 = 3 when this has Type 2.
		/// </summary>
		public virtual int CompareTo(LocationItemAdapter lia)
		{
			int delta;
			if (lia.Level == this.Level) {
				if (lia.Type != this.Type)
					delta = lia.Type - this.Type;
				else
					delta = string.Compare(lia.Path, this.Path, true);
			} else
				delta = string.Compare(this.Path, lia.Path, true);
			return delta;
		}

		/// <summary>
		/// Equal means CompareTo returns 0, so two items with the same Type and the same Path,
		/// ignoring case, are equal.
		/// </summary>
		public virtual bool Equals(LocationItemAdapter lia)
		{
			// this is much stricter than Lvl + Name + Path
			// returns true if this object's properties are the
			// same as lia's.
			return 0 == CompareTo(lia);
		}

		#endregion

		#region Events

		public event DisplayNameChangedEventHandler OnDisplayNameChanged;
		// Use raiseEvent to raise <see cref="DisplayNameChanged(string)"> event.
		protected void raise_OnDisplayNameChanged(object value0, string value1)
		{
			// The delegate is copied to a local first, so a handler that unsubscribes between the
			// null check and the call cannot cause a null call.
			DisplayNameChangedEventHandler onDisplayNameChangedEvent = null;
			onDisplayNameChangedEvent = this.OnDisplayNameChanged;
			if (onDisplayNameChangedEvent != null){
				onDisplayNameChangedEvent(value0, value1);
			}
		}	

		public event UnsavedChangedEventHandler OnUnsavedChanged;

		// Use raiseEvent to raise <see cref="OnUnsavedChanged(object,bool)"/> event.
		protected void raise_OnUnsavedChanged(object value0, bool value1)
		{
			UnsavedChangedEventHandler onUnsavedChangedEvent = null;
			onUnsavedChangedEvent = this.OnUnsavedChanged;
			if (onUnsavedChangedEvent != null){
				onUnsavedChangedEvent(value0, value1);
			}
		}	

		#endregion

		private unsafe boost.q* _item;

		#region Internal methods

		protected void DisplayNameChanged(string newName)
		{
			raise_OnDisplayNameChanged(this, newName);
		}

		protected void UnsavedChanged(bool isDirty)
		{
			raise_OnUnsavedChanged(this, isDirty);
		}

		/// <summary>
		/// The native call is made before the null check and the release call; _item is cleared
		/// afterwards so a second Dispose does not release it twice.
		/// </summary>
		private unsafe void ReleaseItem()
		{
			Module1.ufe(_item);
			boost.q* ptr;
			ptr = this._item;
			if (ptr != null){
				 Module1.ufc(ptr, 1u);
			}
			this._item = null;
		}

		#endregion

		#region IDisposable Members

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				ReleaseItem();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}

}

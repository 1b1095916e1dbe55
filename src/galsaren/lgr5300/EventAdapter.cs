/*
 * Exposes four event trigger flags as bool properties, each one byte of the native event config:
 * pattern match at offset 0, digital change at 1, record start at 2 and button press at 3. Setters
 * mark the config dirty only when the byte actually changes, and never clear the flag.
 */
using System;

namespace galsaren.lgr5300
{
	/// <summary>
	/// Managed wrapper around LGR's event configuration for the generic configuration writer
	/// </summary>
	unsafe class EventAdapter : IDisposable
	{
		private USB1616LGRConfig* _cfg;
		private EventConfigHolder* _evt;

		/// <summary>
		/// Takes its own reference on the configuration's event settings (the holder at +368):
		/// the holder gets the block's address and shares its count; Dispose drops that reference.
		/// </summary>
		public EventAdapter(USB1616LGRConfig* config)
		{
			_cfg = config;
			_evt = (EventConfigHolder*)Module1.@new(8u);
			byte* source = (byte*)config + 368;
			*(int*)_evt = *(int*)source;
			Module1.SharedCountCopy((boost.detail.shared_count*)((byte*)_evt + 4), (boost.detail.shared_count*)(source + 4));
			_maskBits = new MaskBitIndexer(this);
		}

		private MaskBitIndexer _maskBits;

		/// <summary>
		/// Indexed access to the 16 mask bits of the digital pattern event (the ushort at +4):
		/// a set bit takes part in the pattern compare, a clear bit is "don't care".
		/// </summary>
		public MaskBitIndexer MaskBit
		{
			get { return _maskBits; }
		}

		public sealed class MaskBitIndexer
		{
			private readonly EventAdapter _owner;

			internal MaskBitIndexer(EventAdapter owner)
			{
				_owner = owner;
			}

			public bool this[int bit]
			{
				get { return _owner.GetWordBit(4, bit); }
				set { _owner.SetWordBit(4, bit, value); }
			}
		}

		/// <summary>
		/// Bit of the digital pattern event's pattern word (the ushort at +6).
		/// </summary>
		public bool this[int bit]
		{
			get { return GetWordBit(6, bit); }
			set { SetWordBit(6, bit, value); }
		}

		private bool GetWordBit(int offset, int bit)
		{
			ushort word = *(ushort*)((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + offset);
			return (word & (1 << bit)) != 0;
		}

		/// <summary>
		/// Sets or clears one bit of the ushort at offset; only a real change marks dirty.
		/// </summary>
		private void SetWordBit(int offset, int bit, bool value)
		{
			ushort* word = (ushort*)((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + offset);
			ushort updated = value ? (ushort)(*word | (1 << bit)) : (ushort)(*word & ~(1 << bit));
			if (updated != *word)
				Dirty = true;
			*word = updated;
		}

		//methods 
			#region IDisposable Members

			private void ReleaseEvent()
			{
				// The holder is released through the module before its memory is deleted.
				EventConfigHolder* evt = _evt;
				if (evt != null)
				{
					_evt = null;
					Module1.ReleaseEventConfig(evt);
					Module1.DeleteEventHandle((boost.ai*)evt, 1u);
				}
			}

			protected virtual void Dispose(bool disposing)
			{
				//get rid of our allocated structures
				if (disposing) ReleaseEvent();
			}
			public void Dispose()
			{
				Dispose(true);// true means was disposed by user code rather than gc
				GC.SuppressFinalize(this);
			}
			/// <summary>Since Event properties are a pain to transact, we just mark dirty if it's clicked</summary>
			public bool Dirty
			{
				// The flag is kept on the config, so when an MCTAdapter and an EventAdapter hold
				// the same config, a change made through either one shows up in both.
				get { return Module1.IsItemFlagged((LocationItem*)_cfg); }
				set { Module1.SetDirty((LocationItem*)_cfg, value); }
			}
			#endregion
		//properties 
			#region Event Methods
			/// <summary>Event trigger's on record start</summary>
			public bool OnTrigger
			{
				get
				{
					bool retVal = *((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 2) != 0;
					return retVal;
				}
				// The stored byte is compared with 1 or 0, so only a real change raises Dirty;
				// writing the same value again leaves the flag as it was.
				set
				{
					//only set dirty if there's a change
					if (*((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 2) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 2) = value;
				}
			}
			/// <summary>Event trigger's on button press</summary>
			public bool OnButtonPress
			{
				get
				{
					bool retVal = *((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 3) != 0;
					return retVal;
				}
				set
				{
					//only set dirty if there's a change
					if (*((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 3) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 3) = value;
				}
			}
			/// <summary>Event trigger's on a digital change</summary>
			public bool OnDigitalChange
			{
				get
				{
					bool retVal = *((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 1) != 0;
					return retVal;
				}
				set
				{
					//only set dirty if there's a change
					if (*((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 1) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)((byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) + 1) = value;
				}
			}
			/// <summary>Event trigger's on pattern match</summary>
			public bool OnPatternMatch
			{
				get
				{
					bool retVal = *(byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) != 0;
					return retVal;
				}
				set
				{
					//only set dirty if there's a change
					if (*(byte*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)Module1.GetEventConfig((boost.EventConfigHolder*)_evt) = value;
				}
			}
			#endregion
	}
}

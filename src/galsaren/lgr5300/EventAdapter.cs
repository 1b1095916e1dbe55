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

		//methods 
			#region IDisposable Members

			private void ReleaseEvent()
			{
				// The holder is released through the module before its memory is deleted.
				Module1.ReleaseEventConfig(_evt);
				EventConfigHolder* evt = _evt;
				if (evt != null)
					Module1.DeleteAl(evt, 1u);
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
					bool retVal = *((byte*)Module1.GetEventConfigPointer(_evt) + 2) != 0;
					return retVal;
				}
				// The stored byte is compared with 1 or 0, so only a real change raises Dirty;
				// writing the same value again leaves the flag as it was.
				set
				{
					//only set dirty if there's a change
					if (*((byte*)Module1.GetEventConfigPointer(_evt) + 2) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)((byte*)Module1.GetEventConfigPointer(_evt) + 2) = value;
				}
			}
			/// <summary>Event trigger's on button press</summary>
			public bool OnButtonPress
			{
				get
				{
					bool retVal = *((byte*)Module1.GetEventConfigPointer(_evt) + 3) != 0;
					return retVal;
				}
				set
				{
					//only set dirty if there's a change
					if (*((byte*)Module1.GetEventConfigPointer(_evt) + 3) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)((byte*)Module1.GetEventConfigPointer(_evt) + 3) = value;
				}
			}
			/// <summary>Event trigger's on a digital change</summary>
			public bool OnDigitalChange
			{
				get
				{
					bool retVal = *((byte*)Module1.GetEventConfigPointer(_evt) + 1) != 0;
					return retVal;
				}
				set
				{
					//only set dirty if there's a change
					if (*((byte*)Module1.GetEventConfigPointer(_evt) + 1) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)((byte*)Module1.GetEventConfigPointer(_evt) + 1) = value;
				}
			}
			/// <summary>Event trigger's on pattern match</summary>
			public bool OnPatternMatch
			{
				get
				{
					bool retVal = *(byte*)Module1.GetEventConfigPointer(_evt) != 0;
					return retVal;
				}
				set
				{
					//only set dirty if there's a change
					if (*(byte*)Module1.GetEventConfigPointer(_evt) != (value ? 1 : 0))
						Dirty = true;
					*(bool*)Module1.GetEventConfigPointer(_evt) = value;
				}
			}
			#endregion
	}
}

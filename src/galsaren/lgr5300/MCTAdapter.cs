/*
 * Exposes each analog channel's trigger settings as properties that read and write fixed byte
 * offsets inside native trigger data and channel settings. MCTChannels builds one adapter per
 * channel index, and each adapter holds a config pointer, a channel index and a trigger handle.
 * Threshold and hysteresis are clamped to the channel's Vmin..Vmax. Changing the trigger type or
 * threshold re-applies the hysteresis distance, so the stored absolute point follows them. Setters
 * raise the dirty flag kept on the config.
 */
using System;
using System.ComponentModel;

namespace galsaren.lgr5300
{
	/// <summary>
	/// Managed wrapper around LGR's MCT_ADAPTER structure for the generic configuration writer
	/// </summary>
	unsafe partial class MCTAdapter : IDisposable
	{
		private USB1616LGRConfig* _cfg;
		private int _chan;
		/// <summary>
		/// Native trigger handle whose data block holds enabled at byte 4, type at 6, threshold at
		/// 8 and the absolute hysteresis point at 16.
		/// </summary>
		private MctHandle* _mct;

		//constructors
			/// <summary>
			/// Generates an array of MCT adapters pointing to the appropriate location within the defined USB1616LGR's CONFIG_INFO structure.
			/// </summary>
			public static MCTAdapter[] MCTChannels(USB1616LGRConfig* config)
			{
				MCTAdapter[] retVal = null;

				// The array length is the range count of the analog input queue, so a count of
				// zero yields an empty array.
				int chans = (int)Module1.GetRangeCount((ListSource*)Module1.GetAiChannelQueue(config));
				retVal = new MCTAdapter[chans];
				for (int i = 0; i < chans; i++)
					retVal[i] = new MCTAdapter(config, i);

				return retVal;
			}

			/// <summary>
			/// Takes its own reference on entry i of the configuration's analog trigger queue (the
			/// queue is built on first use): the holder gets the entry's address and shares its
			/// count; Dispose drops that reference.
			/// </summary>
			public MCTAdapter(USB1616LGRConfig* config, int i)
			{
				_cfg = config;
				_chan = i;
				_mct = (MctHandle*)Module1.@new(8u);
				MctHandle* source = Module1.GetAkAt(Module1.GetAiChannelQueue(config), (uint)i);
				*(int*)_mct = *(int*)source;
				Module1.SharedCountCopy((boost.detail.shared_count*)((byte*)_mct + 4), (boost.detail.shared_count*)((byte*)source + 4));
			}

			double minV, maxV, slope, offset;

		//methods 
			#region IDisposable Members

			private void ReleaseMct()
			{
				if (_mct != null)
				{
					Module1.CloseMctHandle(_mct);
					MctHandle* mct = _mct;
					if (mct != null)
						Module1.DestroyAndFreeObject(mct, 1u);
					_mct = null;
				}
			}

			protected virtual void Dispose(bool disposing)
			{
				//get rid of our allocated structures
				if (disposing) ReleaseMct();
			}
			public void Dispose()
			{
				Dispose(true);// true means was disposed by user code rather than gc
				GC.SuppressFinalize(this);
			}
			#endregion
		//properties 
			#region MCT Members

			///<summary>The channel used for reading raw input voltages</summary>
			public int Chan
			{
				get { return _chan; }
			}
			/// <summary>Flag indicating if this MCT is enabled on the current config.</summary>
			public bool Enabled
			{
				get { return *((byte*)Module1.GetMctData(_mct) + 4) != 0; }
				set
				{
					// With no widget the setter does nothing, not even mark dirty, although the
					// getter still reads the data; otherwise the value is also copied to byte 33
					// of the channel's settings so both flags stay in step.
					if (Module1.GetMctWidget(_mct) != null)
					{
						//only set dirty if there's a change
						if (*((byte*)Module1.GetMctData(_mct) + 4) != (value ? 1 : 0))
							Dirty = true;
						*(bool*)((byte*)Module1.GetMctData(_mct) + 4) = value;
						*(sbyte*)((byte*)Module1.GetAiChannel(Module1.GetVectorElement(Module1.GetAichanList(_cfg), (uint)_chan)) + 33) = (sbyte)((value) ? 1 : 0);
					}
				}
			}
			///<summary>Get a list of the valid triggering modes for display in a checklistBox item</summary>
			public static BindingList<MCTType> MCTTypes()
			{
				BindingList<MCTType> retVal = new BindingList<MCTType>();
				retVal.Add(new MCTType(eMCTType.AboveThreshold, "Above Threshold"));
				retVal.Add(new MCTType(eMCTType.AboveThresholdWithLatch, "Above Threshold w/ Latch"));
				retVal.Add(new MCTType(eMCTType.BelowThreshold, "Below Threshold"));
				retVal.Add(new MCTType(eMCTType.BelowThresholdWithLatch, "Below Threshold w/ Latch"));
				retVal.Add(new MCTType(eMCTType.RisingEdge, "Rising Edge"));
				retVal.Add(new MCTType(eMCTType.RisingEdgeWithLatch, "Rising Edge w/ Latch"));
				retVal.Add(new MCTType(eMCTType.FallingEdge, "Falling Edge"));
				retVal.Add(new MCTType(eMCTType.FallingEdgeWithLatch, "Falling Edge w/ Latch"));
				
				return retVal;
			}
			///<summary>Get/set the MCT's trigger type, keeping the hysteresis distance from the threshold.</summary>
			public eMCTType MctType
			{
				get { return (eMCTType)(*(ushort*)((byte*)Module1.GetMctData(_mct) + 6)); }
				set
				{
					// The distance is read before the type changes because the new type's low bit
					// decides which side of the threshold the point goes; with threshold 2.0 and
					// point 1.5 (distance 0.5), switching to a type with the low bit set stores
					// 2.5.
					double keepMCTstretc = Hysteresis;
					if (*(ushort*)((byte*)Module1.GetMctData(_mct) + 6) != (int)value)
						Dirty = true;
					//the low bit indicates a positive slope
					//so set the direction first so that the hysteresis point is placed on the correct side
					*(short*)((byte*)Module1.GetMctData(_mct) + 6) = (short)(int)value;
					//hysteresis point has to follow the direction, so re-set that param.
					Hysteresis = keepMCTstretc;
				}
			}
			///<summary>When sensed data is in threshold, mct fires</summary>
			public double Threshold
			{
				get
				{
					return *(double*)((byte*)Module1.GetMctData(_mct) + 8);
				}
				set
				{
					double hxUp, hxDn;
					double hstrttr = Hysteresis;
					// A request outside the limits is pinned to them, so asking for 12 when Vmax
					// is 10 stores 10.
					hxUp = Vmax;
					hxDn = Vmin;
					//range check
					if (value < hxDn) value = hxDn;
					else if (value > hxUp) value = hxUp;
					//check for dirty
					double trshdErr = Module1.ComputeRangeSpan(*(int*)((byte*)Module1.GetAiChannel(Module1.GetVectorElement(Module1.GetAichanList(_cfg), (uint)_chan)) + 40));
					// Changes within twice the channel's range span are ignored, with nothing
					// written and dirty left alone; with a span of 0.01, moving 1.000 to 1.015
					// keeps 1.000, while 1.03 is written.
					if (Module1.AbsoluteValue(*(double*)((byte*)Module1.GetMctData(_mct) + 8) - value) > (2.0*trshdErr))
					{
						Dirty = true;
						//set the value
						*(double*)((byte*)Module1.GetMctData(_mct) + 8) = value;
					}
						
					//reset hystersis to make sure it's still in range
					Hysteresis = hstrttr;
				}
			}
			/// <summary>
			/// Hysteresis is stored as an absolute voltage, but represented as its distance from the threshold.
			/// </summary>
			public double Hysteresis
			{
				get
				{
					double rvAbs = *(double*)((byte*)Module1.GetMctData(_mct) + 16);
					double lvl = Threshold;
					// The stored absolute voltage is returned as its unsigned distance from the
					// threshold, so a point of 1.5 against 2.0 reads as 0.5.
					double retVal = lvl - rvAbs;
					retVal = (retVal > 0) ? retVal : -retVal;
					double tmpVal = retVal;
					return tmpVal;
				}
				set
				{
					//make sure arg is positive, the direction comes from the trigger type
					value = (value > 0) ? value : -value;
					
					double thresh, updteVal;
					thresh = Threshold;
					// A set low bit in the trigger type places the point above the threshold, a
					// clear one below it.
					if ((*(ushort*)((byte*)Module1.GetMctData(_mct) + 6) & 1) != 0)
						updteVal = 1.0;
					else
						updteVal = -1.0;
					updteVal = thresh + (updteVal * value);
					double hxUp, hxDn;
					hxDn = Vmin;
					hxUp = Vmax;
					// Clamping the absolute point means the distance read back can be smaller than
					// the one set: threshold 9.8, distance 0.5 and Vmax 10 store 10, which reads
					// back as 0.2.
					if (updteVal < hxDn) updteVal = hxDn;
					else if (updteVal > hxUp) updteVal = hxUp;
					double trshdErr = Module1.ComputeRangeSpan(*(int*)((byte*)Module1.GetAiChannel(Module1.GetVectorElement(Module1.GetAichanList(_cfg), (uint)_chan)) + 40));
					if (Module1.AbsoluteValue(*(double*)((byte*)Module1.GetMctData(_mct) + 16) - updteVal) > (2.0*trshdErr))
					{
						Dirty = true;
						//set the value
						*(double*)((byte*)Module1.GetMctData(_mct) + 16) = updteVal;
					}
				}
			}
			/// <summary>
			/// Max volts that the device can read for the active channel
			/// </summary>
			public double Vmax
			{
				get
				{
					// Both voltage limits come from the range code at offset 40 of the channel's
					// settings.
					double retVal = Module1.ComputeNegativeLimit(*(int*)((byte*)Module1.GetAiChannel(Module1.GetVectorElement(Module1.GetAichanList(_cfg), (uint)_chan)) + 40));
					return retVal;
				}
			}
			/// <summary>
			/// Min volts that the device can read for the active channel
			/// </summary>
			public double Vmin
			{
				get
				{
					double retVal = Module1.ComputeRangeLimit(*(int*)((byte*)Module1.GetAiChannel(Module1.GetVectorElement(Module1.GetAichanList(_cfg), (uint)_chan)) + 40));
					return retVal;
				}
			}
			/// <summary>Since MCT properties are a pain to transact, we need to know if they changed</summary>
			public bool Dirty
			{
				// The flag is read and written through the config pointer, so every adapter built
				// on the same config sees the same value.
				get { return Module1.IsItemFlagged((LocationItem*)_cfg); }
				set { Module1.SetDirty((LocationItem*)_cfg, value); }
			}
			#endregion
	}
}

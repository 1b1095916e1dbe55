/*
 * Exposes one counter-input channel of a USB1616LGRConfig as bindable properties and supplies the
 * choice lists a UI binds them to. CIChannels builds one adapter per channel index, and Channels
 * wraps those adapters in a BindingList. Each property reads or writes an int or byte at a fixed
 * offset in the block that Module1.nwu returns for the channel's counter object _ci. Every setter
 * that changes a stored value raises Dirty, which is kept through the config pointer _cfg. Setting
 * Mode rewrites Option and IndexMode to fit the new mode, and Options, IndexModes and MyTickSizes
 * build their lists from the current Mode.
 */
using galsaren.lgr5300;

namespace galsaren.lgr5300
{
	using System;
	using System.Text;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public partial class CIAdapter : IDisposable
	{
		/// <summary>
		/// Asks Module1 for the channel count of config and builds one adapter per index from 0 to
		/// count-1, each given the same config pointer. A count of zero yields an empty array
		/// rather than null.
		/// </summary>
		public static unsafe CIAdapter[] CIChannels(USB1616LGRConfig *config)
		{
			CIAdapter[] array = null;
			int num = (int)Module1.nxf(Module1.vhp(config));
			array = new CIAdapter[num];
			for (int i = 0; i < num; i++)
			{
				array[i] = new CIAdapter(config, i);
			}
			return array;
		}

		/// <summary>
		/// Returns the same adapters as CIChannels, in index order, inside a BindingList for data
		/// binding. Each call builds new adapters, so two calls give distinct objects for the same
		/// channel.
		/// </summary>
		public static unsafe BindingList<CIAdapter> Channels(USB1616LGRConfig *config)
		{
			BindingList<CIAdapter> bindingList = null;
			CIAdapter[] array = null;
			bindingList = new BindingList<CIAdapter>();
			array = CIAdapter.CIChannels(config);
			foreach (CIAdapter cIAdapter in array)
			{
				bindingList.Add(cIAdapter);
			}
			return bindingList;
		}

		/// <summary>
		/// Releases the counter object through Module1.DeleteCiChannelHandle when one is held. With no
		/// counter object there is nothing to release.
		/// </summary>
		private unsafe void ReleaseCounter()
		{
			boost.ae *pointer = this._ci;
			void *pointer2;
			if (pointer != (void*)0)
			{
				pointer2 = Module1.DeleteCiChannelHandle((void*)pointer, 1u);
				// Clearing _ci sends a second release, such as a repeated Dispose, down the null
				// branch. It also makes the properties guarded by _ci return their defaults.
				this._ci = null;
			}
			else
			{
				pointer2 = (void*)0;
			}
		}

		/// <summary>
		/// Module1.otb and Module1.ueq are given only _cfg and no channel index. Setters below set
		/// the flag only when a new value differs from the stored one, and nothing in this class
		/// clears it.
		/// </summary>
		public unsafe bool Dirty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = Module1.otb((LocationItem *)this._cfg);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ueq((LocationItem *)this._cfg, value);
			}
		}

		public int Chan
		{
			get
			{
				int result = this._chan;
				return result;
			}
		}

		public unsafe bool Enabled
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				if (this._ci != (void*)0)
				{
					// Reads the byte at offset 32 of the block from Module1.nwu, and any nonzero
					// byte reads as true. Without a counter object the channel reports disabled.
					result = (*(byte *)((long)Module1.nwu(this._ci) + 32L) != 0);
				}
				else
				{
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this._ci != (void*)0)
				{
					// Dirty is raised only on a real change, so storing true over a stored 1
					// leaves Dirty untouched. The write itself happens either way.
					if (*(byte *)((long)Module1.nwu(this._ci) + 32L) != (value ? 1 : 0))
					{
						this.Dirty = true;
					}
					*(bool *)((long)Module1.nwu(this._ci) + 32L) = value;
				}
			}
		}

		public unsafe bool FreeRun
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				if (this._ci != (void*)0)
				{
					// Follows the same pattern as Enabled, using the byte at offset 92.
					result = (*(byte *)((long)Module1.nwu(this._ci) + 92L) != 0);
				}
				else
				{
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this._ci != (void*)0)
				{
					if (*(byte *)((long)Module1.nwu(this._ci) + 92L) != (value ? 1 : 0))
					{
						this.Dirty = true;
					}
					*(bool *)((long)Module1.nwu(this._ci) + 92L) = value;
				}
			}
		}

		public unsafe eCIMode Mode
		{
			get
			{
				// Falls back to Counter when Module1.nwt returns null for _ci. Otherwise it casts
				// the raw int at offset 36 to eCIMode.
				eCIMode mode = eCIMode.Counter;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					mode = (eCIMode)(*(int *)((long)Module1.nwu((void*)this._ci) + 36L));
				}
				eCIMode result = mode;
				return result;
			}
			set
			{
				// Nothing happens when Module1.nwr returns true for _ci or when the stored mode
				// already equals value. Re-selecting the current mode therefore keeps the existing
				// Option and IndexMode.
				if (!Module1.nwr((void*)this._ci))
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 36L) != (int)value)
					{
						if (*(int *)((long)Module1.nwu((void*)this._ci) + 36L) != (int)value)
						{
							this.Dirty = true;
						}
						*(int *)((long)Module1.nwu((void*)this._ci) + 36L) = (int)value;
						// The raw mode is written before this switch, so the Option setter, which
						// reads this.Mode and skips the PulseWidth..Timing range, sees the new
						// mode. Each case then forces Option and IndexMode into the sets that
						// Options() and IndexModes() offer for that mode. For example, switching
						// to Encoder sets Option to _1X and turns a Decrement index mode into
						// NoOp, because IndexModes offers Encoder only No-Op, Clear, Gate and
						// Latch.
						switch (value)
						{
						case eCIMode.Counter:
							this.Option = CounterOptionCode.Totalize;
							if (this.IndexMode == IndexModeCode.ClearOnIndex)
							{
								this.IndexMode = IndexModeCode.NoOp;
							}
							break;
						case eCIMode.UpDownCounter:
							// Up/Down mode offers only NoOp and Gate. Decrement, Clear and Latch are
							// all cleared.
							if (this.IndexMode == IndexModeCode.DecrementOnIndex || this.IndexMode == IndexModeCode.LatchOnIndex)
							{
								this.IndexMode = IndexModeCode.NoOp;
							}
							this.Option = CounterOptionCode.Totalize;
							if (this.IndexMode == IndexModeCode.ClearOnIndex)
							{
								this.IndexMode = IndexModeCode.NoOp;
							}
							break;
						case eCIMode.Period:
							this.Option = CounterOptionCode._X1;
							if (this.IndexMode != IndexModeCode.GateOnIndex)
							{
								this.IndexMode = IndexModeCode.NoOp;
							}
							break;
						// PulseWidth leaves Option untouched, and Gate is the only index mode kept
						// besides NoOp.
						case eCIMode.PulseWidth:
							if (this.IndexMode != IndexModeCode.GateOnIndex)
							{
								this.IndexMode = IndexModeCode.NoOp;
							}
							break;
						// Timing leaves Option alone, and IndexModes offers it nothing but No-Op.
						case eCIMode.Timing:
							this.IndexMode = IndexModeCode.NoOp;
							break;
						case eCIMode.Encoder:
							this.Option = CounterOptionCode._1X;
							if (this.IndexMode == IndexModeCode.DecrementOnIndex)
							{
								this.IndexMode = IndexModeCode.NoOp;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds the list on the first call and caches it in _modes, so dt matters only on that
		/// first call. Later calls return the same list whatever dt is passed. LGR_5325 gets no
		/// Encoder entry.
		/// </summary>
		public BindingList<CounterModeType> Modes(eDeviceType dt)
		{
			BindingList<CounterModeType> result;
			BindingList<CounterModeType> bindingList;
			if (this._modes != null)
			{
				result = this._modes;
			}
			else
			{
				this._modes = new BindingList<CounterModeType>();
				this._modes.Add(new CounterModeType(eCIMode.Counter, "Counter"));
				this._modes.Add(new CounterModeType(eCIMode.UpDownCounter, "Up/Down Counter"));
				if (dt != eDeviceType.LGR_5325)
				{
					this._modes.Add(new CounterModeType(eCIMode.Encoder, "Encoder"));
				}
				this._modes.Add(new CounterModeType(eCIMode.Period, "Period"));
				this._modes.Add(new CounterModeType(eCIMode.PulseWidth, "Pulse-Width"));
				this._modes.Add(new CounterModeType(eCIMode.Timing, "Timing"));
				bindingList = this._modes;
				result = bindingList;
			}
			return result;
		}

		/// <summary>
		/// Combines all option lists for a device. LGR_5325 drops the 1X, 2X and 4X entries. The
		/// final entry, with a null code and empty text, matches the null that Option returns in
		/// modes without an option.
		/// </summary>
		public static BindingList<CounterOptionType> AllOptions(eDeviceType dt)
		{
			BindingList<CounterOptionType> bindingList = null;
			bindingList = new BindingList<CounterOptionType>();
			bindingList.Add(new CounterOptionType(CounterOptionCode.Totalize, "Totalize"));
			bindingList.Add(new CounterOptionType(CounterOptionCode.AutoReset, "Clear On Read"));
			if (dt != eDeviceType.LGR_5325)
			{
				bindingList.Add(new CounterOptionType(CounterOptionCode._1X, "1X"));
				bindingList.Add(new CounterOptionType(CounterOptionCode._2X, "2X"));
				bindingList.Add(new CounterOptionType(CounterOptionCode._4X, "4X"));
			}
			bindingList.Add(new CounterOptionType(CounterOptionCode._X1, "1 Period"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._X10, "10 Periods"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._X100, "100 Periods"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._X1000, "1000 Periods"));
			bindingList.Add(new CounterOptionType(null, string.Empty));
			return bindingList;
		}

		public static BindingList<CounterOptionType> CounterOptions()
		{
			BindingList<CounterOptionType> bindingList = null;
			bindingList = new BindingList<CounterOptionType>();
			bindingList.Add(new CounterOptionType(CounterOptionCode.Totalize, "Totalize"));
			bindingList.Add(new CounterOptionType(CounterOptionCode.AutoReset, "Clear On Read"));
			return bindingList;
		}

		public static BindingList<CounterOptionType> EncoderOptions()
		{
			BindingList<CounterOptionType> bindingList = null;
			bindingList = new BindingList<CounterOptionType>();
			bindingList.Add(new CounterOptionType(CounterOptionCode._1X, "1X"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._2X, "2X"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._4X, "4X"));
			return bindingList;
		}

		public static BindingList<CounterOptionType> PeriodOptions()
		{
			BindingList<CounterOptionType> bindingList = null;
			bindingList = new BindingList<CounterOptionType>();
			bindingList.Add(new CounterOptionType(CounterOptionCode._X1, "1 Period"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._X10, "10 Periods"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._X100, "100 Periods"));
			bindingList.Add(new CounterOptionType(CounterOptionCode._X1000, "1000 Periods"));
			return bindingList;
		}

		public static BindingList<CounterOptionType> OtherOptions()
		{
			BindingList<CounterOptionType> bindingList = null;
			bindingList = new BindingList<CounterOptionType>();
			bindingList.Add(new CounterOptionType(null, string.Empty));
			return bindingList;
		}

		/// <summary>
		/// Chooses the list from the current Mode, and PulseWidth and Timing fall to the default
		/// branch, which has only the empty entry. Unlike Modes, the list is built fresh on each
		/// call.
		/// </summary>
		public BindingList<CounterOptionType> Options()
		{
			BindingList<CounterOptionType> bindingList = null;
			switch (this.Mode)
			{
			case eCIMode.Counter:
			case eCIMode.UpDownCounter:
				bindingList = CIAdapter.CounterOptions();
				break;
			case eCIMode.Period:
				bindingList = CIAdapter.PeriodOptions();
				break;
			case eCIMode.Encoder:
				bindingList = CIAdapter.EncoderOptions();
				break;
			default:
				bindingList = CIAdapter.OtherOptions();
				break;
			}
			return bindingList;
		}

		public unsafe CounterOptionCode Option
		{
			get
			{
				// Returns null without a counter object and for modes in the eCIMode range
				// PulseWidth..Timing. Otherwise it maps the raw int at offset 40 to a code.
				CounterOptionCode counterOptionCode = null;
				CounterOptionCode result;
				if (this._ci == (void*)0)
				{
					result = null;
				}
				else
				{
					eCIMode mode = this.Mode;
					if (mode < eCIMode.PulseWidth || mode > eCIMode.Timing)
					{
						// Only the listed raw values map to specific codes. Any other stored
						// value, for example 0 or 7, reads back as Totalize.
						int num = *(int *)((long)Module1.nwu((void*)this._ci) + 40L);
						switch (num)
						{
						case 2:
							counterOptionCode = CounterOptionCode._X1;
							break;
						case 5:
							counterOptionCode = CounterOptionCode._1X;
							break;
						case 9:
							counterOptionCode = CounterOptionCode.AutoReset;
							break;
						case 10:
							counterOptionCode = CounterOptionCode._X10;
							break;
						case 13:
							counterOptionCode = CounterOptionCode._2X;
							break;
						case 18:
							counterOptionCode = CounterOptionCode._X100;
							break;
						case 21:
							counterOptionCode = CounterOptionCode._4X;
							break;
						case 26:
							counterOptionCode = CounterOptionCode._X1000;
							break;
						default:
							counterOptionCode = CounterOptionCode.Totalize;
							break;
						}
						result = counterOptionCode;
					}
					else
					{
						result = null;
					}
				}
				return result;
			}
			set
			{
				if (this._ci != (void*)0)
				{
					eCIMode mode = this.Mode;
					// Options are ignored for the PulseWidth..Timing range, and a null value
					// leaves the stored option unchanged. Otherwise value.Value is stored as an
					// int and Dirty is raised on a change.
					if (mode >= eCIMode.PulseWidth && mode <= eCIMode.Timing)
					{
						return;
					}
					if (value != null)
					{
						if (*(int *)((long)Module1.nwu((void*)this._ci) + 40L) != (int)value.Value)
						{
							this.Dirty = true;
						}
						*(int *)((long)Module1.nwu((void*)this._ci) + 40L) = (int)value.Value;
					}
				}
			}
		}

		/// <summary>
		/// Lists every tick size and ends with an empty entry. MyTickSizes relies on that entry
		/// being last when it removes it.
		/// </summary>
		public static BindingList<TickSizeType> TickSizes()
		{
			BindingList<TickSizeType> bindingList = null;
			bindingList = new BindingList<TickSizeType>();
			bindingList.Add(new TickSizeType(TickSizeCode._20ns, "20 nsec"));
			bindingList.Add(new TickSizeType(TickSizeCode._200ns, "200 nsec"));
			bindingList.Add(new TickSizeType(TickSizeCode._2000ns, "2 µsec"));
			bindingList.Add(new TickSizeType(TickSizeCode._20us, "20 µsec"));
			bindingList.Add(new TickSizeType(null, string.Empty));
			return bindingList;
		}

		/// <summary>
		/// The counting modes Counter, Encoder and UpDownCounter get only the empty entry, matching
		/// the null that TickSize returns for them. Every other mode gets the four real sizes
		/// without the trailing empty entry.
		/// </summary>
		public BindingList<TickSizeType> MyTickSizes()
		{
			BindingList<TickSizeType> bindingList = null;
			switch (this.Mode)
			{
			case eCIMode.Counter:
			case eCIMode.Encoder:
			case eCIMode.UpDownCounter:
				bindingList = new BindingList<TickSizeType>();
				bindingList.Add(new TickSizeType(null, string.Empty));
				break;
			default:
				bindingList = CIAdapter.TickSizes();
				bindingList.RemoveAt(bindingList.Count - 1);
				break;
			}
			return bindingList;
		}

		public unsafe TickSizeCode TickSize
		{
			get
			{
				TickSizeCode tickSizeCode = null;
				TickSizeCode result;
				if (this._ci == (void*)0)
				{
					result = null;
				}
				else
				{
					eCIMode mode = this.Mode;
					if (mode != eCIMode.Counter && mode != eCIMode.Encoder && mode != eCIMode.UpDownCounter)
					{
						// Raw values 16386, 32770 and 49154 map to _200ns, _2000ns and _20us. Any
						// other value, including 0, reads as _20ns.
						int num = *(int *)((long)Module1.nwu((void*)this._ci) + 60L);
						if (num != 16386)
						{
							if (num != 32770)
							{
								if (num != 49154)
								{
									tickSizeCode = TickSizeCode._20ns;
								}
								else
								{
									tickSizeCode = TickSizeCode._20us;
								}
							}
							else
							{
								tickSizeCode = TickSizeCode._2000ns;
							}
						}
						else
						{
							tickSizeCode = TickSizeCode._200ns;
						}
						result = tickSizeCode;
					}
					else
					{
						result = null;
					}
				}
				return result;
			}
			set
			{
				if (this._ci != (void*)0)
				{
					eCIMode mode = this.Mode;
					// Uses the same mode test as the getter, so in counting modes a tick size is
					// neither read nor written. A null value is ignored.
					if (mode != eCIMode.Counter && mode != eCIMode.Encoder && mode != eCIMode.UpDownCounter)
					{
						if (value != null)
						{
							if (*(int *)((long)Module1.nwu((void*)this._ci) + 60L) != (int)value.Value)
							{
								this.Dirty = true;
							}
							*(int *)((long)Module1.nwu((void*)this._ci) + 60L) = (int)value.Value;
						}
					}
				}
			}
		}

		public static BindingList<IndexModeType> AllIndexModes()
		{
			BindingList<IndexModeType> bindingList = null;
			bindingList = new BindingList<IndexModeType>();
			bindingList.Add(new IndexModeType(IndexModeCode.NoOp, "No-Op"));
			bindingList.Add(new IndexModeType(IndexModeCode.ClearOnIndex, "Clear"));
			bindingList.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
			bindingList.Add(new IndexModeType(IndexModeCode.LatchOnIndex, "Latch"));
			bindingList.Add(new IndexModeType(IndexModeCode.DecrementOnIndex, "Decrement"));
			return bindingList;
		}

		/// <summary>
		/// Always starts with No-Op, then adds what the current Mode allows, and Timing adds
		/// nothing. The resets in the Mode setter keep IndexMode within these sets.
		/// </summary>
		public BindingList<IndexModeType> IndexModes()
		{
			BindingList<IndexModeType> bindingList = null;
			bindingList = new BindingList<IndexModeType>();
			bindingList.Add(new IndexModeType(IndexModeCode.NoOp, "No-Op"));
			switch (this.Mode)
			{
			case eCIMode.Counter:
				bindingList.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
				bindingList.Add(new IndexModeType(IndexModeCode.LatchOnIndex, "Latch"));
				bindingList.Add(new IndexModeType(IndexModeCode.DecrementOnIndex, "Decrement"));
				break;
			case eCIMode.Period:
			case eCIMode.PulseWidth:
				bindingList.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
				break;
			case eCIMode.Encoder:
				bindingList.Add(new IndexModeType(IndexModeCode.ClearOnIndex, "Clear"));
				bindingList.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
				bindingList.Add(new IndexModeType(IndexModeCode.LatchOnIndex, "Latch"));
				break;
			case eCIMode.UpDownCounter:
				bindingList.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
				break;
			}
			return bindingList;
		}

		public unsafe IndexModeCode IndexMode
		{
			get
			{
				IndexModeCode indexModeCode = null;
				indexModeCode = IndexModeCode.NoOp;
				IndexModeCode result;
				if (this._ci == (void*)0)
				{
					result = indexModeCode;
				}
				else
				{
					// Reads offset 44, where 128 is Gate, 0 is NoOp, 64 is Latch, 257 is Decrement
					// and 261 is Clear. Any other raw value falls through a switch with no default
					// and reads as NoOp, as does a missing counter object.
					int num = *(int *)((long)Module1.nwu((void*)this._ci) + 44L);
					if (num != 128)
					{
						if (num != 0)
						{
							if (num != 64)
							{
								switch (num)
								{
								case 257:
									indexModeCode = IndexModeCode.DecrementOnIndex;
									break;
								case 261:
									indexModeCode = IndexModeCode.ClearOnIndex;
									break;
								}
							}
							else
							{
								indexModeCode = IndexModeCode.LatchOnIndex;
							}
						}
						else
						{
							indexModeCode = IndexModeCode.NoOp;
						}
					}
					else
					{
						indexModeCode = IndexModeCode.GateOnIndex;
					}
					result = indexModeCode;
				}
				return result;
			}
			set
			{
				if (this._ci != (void*)0)
				{
					if (value != null)
					{
						// A null value leaves the field untouched. The value is not checked
						// against IndexModes(), so the setter stores any code in any mode.
						if (*(int *)((long)Module1.nwu((void*)this._ci) + 44L) != (int)value.Value)
						{
							this.Dirty = true;
						}
						*(int *)((long)Module1.nwu((void*)this._ci) + 44L) = (int)value.Value;
					}
				}
			}
		}

		/// <summary>
		/// AEdge, BEdge and IndexEdge, at offsets 52, 56 and 48, share one pattern. The guard is
		/// Module1.nwt on _ci, the getter falls back to Rising, and the raw int is cast to
		/// eDebounceEdge without a range check.
		/// </summary>
		public unsafe eDebounceEdge AEdge
		{
			get
			{
				eDebounceEdge edge = eDebounceEdge.Rising;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					edge = (eDebounceEdge)(*(int *)((long)Module1.nwu((void*)this._ci) + 52L));
				}
				eDebounceEdge result = edge;
				return result;
			}
			set
			{
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 52L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 52L) = (int)value;
				}
			}
		}

		public unsafe eDebounceEdge BEdge
		{
			get
			{
				eDebounceEdge edge = eDebounceEdge.Rising;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					edge = (eDebounceEdge)(*(int *)((long)Module1.nwu((void*)this._ci) + 56L));
				}
				eDebounceEdge result = edge;
				return result;
			}
			set
			{
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 56L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 56L) = (int)value;
				}
			}
		}

		public unsafe eDebounceEdge IndexEdge
		{
			get
			{
				eDebounceEdge edge = eDebounceEdge.Rising;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					edge = (eDebounceEdge)(*(int *)((long)Module1.nwu((void*)this._ci) + 48L));
				}
				eDebounceEdge result = edge;
				return result;
			}
			set
			{
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 48L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 48L) = (int)value;
				}
			}
		}

		/// <summary>
		/// The value is stored as an int at offset 80 and cast both ways, so the full uint range
		/// round-trips. Setting 4294967295 stores -1, which reads back as 4294967295. Without a
		/// counter object the getter returns uint.MaxValue, the same result as a stored -1.
		/// </summary>
		public unsafe uint ModuloN
		{
			get
			{
				uint result;
				if (this._ci != (void*)0)
				{
					result = (uint)(*(int *)((long)Module1.nwu((void*)this._ci) + 80L));
				}
				else
				{
					result = uint.MaxValue;
				}
				return result;
			}
			set
			{
				if (this._ci != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 80L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 80L) = (int)value;
				}
			}
		}

		/// <summary>
		/// Reads and writes offset 64, falling back to Rollover when Module1.nwt gives null.
		/// </summary>
		public unsafe eModuloMode ModuloMode
		{
			get
			{
				eModuloMode modulo = eModuloMode.Rollover;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					modulo = (eModuloMode)(*(int *)((long)Module1.nwu((void*)this._ci) + 64L));
				}
				eModuloMode result = modulo;
				return result;
			}
			set
			{
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 64L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 64L) = (int)value;
				}
			}
		}

		public static BindingList<ModuloModeType> ModuloModes()
		{
			BindingList<ModuloModeType> bindingList = null;
			bindingList = new BindingList<ModuloModeType>();
			bindingList.Add(new ModuloModeType(eModuloMode.Rollover, "Rollover"));
			bindingList.Add(new ModuloModeType(eModuloMode.NoRecycle, "No-Recycle"));
			bindingList.Add(new ModuloModeType(eModuloMode.RangeLimit, "Range-Limit"));
			return bindingList;
		}

		public unsafe bool DebounceApply
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result;
				if (this._ci != (void*)0)
				{
					// Reads the byte at offset 68 and uses the same change test as Enabled.
					result = (*(byte *)((long)Module1.nwu((void*)this._ci) + 68L) != 0);
				}
				else
				{
					result = false;
				}
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (this._ci != (void*)0)
				{
					if (*(byte *)((long)Module1.nwu((void*)this._ci) + 68L) != (value ? 1 : 0))
					{
						this.Dirty = true;
					}
					*(bool *)((long)Module1.nwu((void*)this._ci) + 68L) = value;
				}
			}
		}

		/// <summary>
		/// Reads and writes offset 76, falling back to AfterStable without an object.
		/// </summary>
		public unsafe eDebounceMode DebounceMode
		{
			get
			{
				eDebounceMode mode = eDebounceMode.AfterStable;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					mode = (eDebounceMode)(*(int *)((long)Module1.nwu((void*)this._ci) + 76L));
				}
				eDebounceMode result = mode;
				return result;
			}
			set
			{
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 76L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 76L) = (int)value;
				}
			}
		}

		public static BindingList<DebounceModeType> DebounceModes()
		{
			BindingList<DebounceModeType> bindingList = null;
			bindingList = new BindingList<DebounceModeType>();
			bindingList.Add(new DebounceModeType(eDebounceMode.AfterStable, "After-Stable"));
			bindingList.Add(new DebounceModeType(eDebounceMode.BeforeStable, "Before-Stable"));
			return bindingList;
		}

		/// <summary>
		/// Caches the DebounceEdges list in _edges on the first call, so every call on this adapter
		/// returns the same list instance.
		/// </summary>
		public BindingList<CounterEdgeType> Edges()
		{
			BindingList<CounterEdgeType> result;
			BindingList<CounterEdgeType> bindingList;
			if (this._edges != null)
			{
				result = this._edges;
			}
			else
			{
				this._edges = CIAdapter.DebounceEdges();
				bindingList = this._edges;
				result = bindingList;
			}
			return result;
		}

		public static BindingList<CounterEdgeType> DebounceEdges()
		{
			BindingList<CounterEdgeType> bindingList = null;
			bindingList = new BindingList<CounterEdgeType>();
			// Falling is listed before Rising, although the edge getters fall back to Rising.
			bindingList.Add(new CounterEdgeType(eDebounceEdge.Falling, "Falling"));
			bindingList.Add(new CounterEdgeType(eDebounceEdge.Rising, "Rising"));
			return bindingList;
		}

		public unsafe eDebounceTime DebounceTime
		{
			get
			{
				eDebounceTime debounceTime = eDebounceTime._500ns;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					// Reads offset 72, and the fallback _500ns is the first entry of
					// DebounceTimes.
					debounceTime = (eDebounceTime)(*(int *)((long)Module1.nwu((void*)this._ci) + 72L));
				}
				eDebounceTime result = debounceTime;
				return result;
			}
			set
			{
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 72L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 72L) = (int)value;
				}
			}
		}

		/// <summary>
		/// Entries run in ascending duration, from 0.5 µsec to 25.5 msec, and _100us sits between
		/// 63.5 and 127.5 µsec.
		/// </summary>
		public static BindingList<DebounceTimeType> DebounceTimes()
		{
			BindingList<DebounceTimeType> bindingList = null;
			bindingList = new BindingList<DebounceTimeType>();
			bindingList.Add(new DebounceTimeType(eDebounceTime._500ns, "0.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._1500ns, "1.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._3500ns, "3.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._7500ns, "7.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._15500ns, "15.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._31500ns, "31.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._63500ns, "63.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._100us, "100 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._127500ns, "127.5 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._300us, "300 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._700us, "700 µsec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._1500us, "1.5 msec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._3100us, "3.1 msec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._6300us, "6.3 msec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._12700us, "12.7 msec"));
			bindingList.Add(new DebounceTimeType(eDebounceTime._25500us, "25.5 msec"));
			return bindingList;
		}

		public unsafe eDIFormat Format
		{
			get
			{
				eDIFormat result;
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					// Reads offset 88, and Hexadecimal is the fallback even though Formats lists
					// Decimal first.
					result = (eDIFormat)(*(int *)((long)Module1.nwu((void*)this._ci) + 88L));
				}
				else
				{
					result = eDIFormat.Hexadecimal;
				}
				return result;
			}
			set
			{
				if (Module1.nwt((void*)this._ci) != (void*)0)
				{
					if (*(int *)((long)Module1.nwu((void*)this._ci) + 88L) != (int)value)
					{
						this.Dirty = true;
					}
					*(int *)((long)Module1.nwu((void*)this._ci) + 88L) = (int)value;
				}
			}
		}

		public static BindingList<eDIFormat> Formats()
		{
			BindingList<eDIFormat> bindingList = null;
			bindingList = new BindingList<eDIFormat>();
			bindingList.Add(eDIFormat.Decimal);
			bindingList.Add(eDIFormat.Hexadecimal);
			return bindingList;
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Only the disposing path releases the counter object, so a call with false releases
			// nothing.
			if (disposing)
			{
				this.ReleaseCounter();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// A repeated Dispose does nothing further, because ReleaseCounter has already cleared
			// _ci.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Holds the config pointer shared by every adapter from one CIChannels call. In this file
		/// it is used only for the Dirty flag.
		/// </summary>
		private unsafe USB1616LGRConfig *_cfg;

		/// <summary>
		/// Holds the channel index given at construction, from 0 to count-1 in CIChannels.
		/// </summary>
		private int _chan;

		/// <summary>
		/// Holds this channel's counter object, which is null after ReleaseCounter. Setters guarded
		/// by _ci then do nothing, and their getters return defaults.
		/// </summary>
		private unsafe boost.ae *_ci;

		/// <summary>
		/// Caches the first Modes result, built for the dt passed on that call.
		/// </summary>
		private BindingList<CounterModeType> _modes;

		/// <summary>
		/// Caches the DebounceEdges list once Edges has been called.
		/// </summary>
		private BindingList<CounterEdgeType> _edges;
	}
}

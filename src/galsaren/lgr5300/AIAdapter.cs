using System;
using System.ComponentModel;

using galsaren;

namespace galsaren.lgr5300
{
	// make AI adapter implement INotifyPropertyChanged in order to propagate changes
	unsafe public partial class AIAdapter : INotifyPropertyChanged, IDisposable
	#region fields
	{
		galsaren.lgr5300.USB1616LGRConfig* _cfg;
		boost.ac * _ai;
		int _chan;
		BindingList<AnalogRangeType> _ranges;
		AIAdapter brother;
		#endregion

		/// <summary>
		/// Channel i is paired with channel i-8 for every i above 7, so with 16 inputs the pairs
		/// are 0↔8 through 7↔15. Channels 0-7 get a brother only when a matching higher channel
		/// exists.
		/// </summary>
		public static unsafe AIAdapter[] AIChannels(galsaren.lgr5300.USB1616LGRConfig* config){
			AIAdapter[] chans = null;
			uint numAIs = config->getNumAIs();
			chans = new AIAdapter[numAIs];
			for (int i = 0; i < numAIs; ++i)
			{
				chans[i] = new AIAdapter(config, i);
				if (i > 7)
				{
					chans[i].brother = chans[i - 8];
					chans[i - 8].brother = chans[i];
				}
			}
			return chans;
		}

		/// <summary>
		/// Takes its own reference on channel i of the configuration's analog channel list: a
		/// fresh holder gets the channel address and shares the channel's count, so the channel
		/// stays alive while the adapter lives; Dispose drops that reference.
		/// </summary>
		public unsafe AIAdapter(galsaren.lgr5300.USB1616LGRConfig* cfg, int i)
		{
			_cfg = cfg;
			_chan = i;
			_ai = (boost.ac*)Module1.@new(8u);
			Module1.AnalogChannelPtrCopy(_ai, (boost.ac*)Module1.GetVectorElement((global::ChannelListA*)Module1.GetAichanList(cfg), (uint)i));
		}

		/// <summary>
		/// The adapters of AIChannels, with their pairing, in a BindingList a grid can bind to.
		/// </summary>
		public static unsafe BindingList<AIAdapter> Channels(galsaren.lgr5300.USB1616LGRConfig* config)
		{
			BindingList<AIAdapter> chans = new BindingList<AIAdapter>();
			foreach (AIAdapter ai in AIChannels(config))
			{
				chans.Add(ai);
			}
			return chans;
		}

		unsafe static bool getDirty(LocationItem* item)
		{
			return Module1.IsItemFlagged(item);
		}

		unsafe static void setDirty(LocationItem* item, bool dirty)
		{
			Module1.SetDirty(item, dirty);
		}

		// Notify the world of a change to a property value. Note this method does 
		// not raise a cancelable event. It is used to acknowledge a change.

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region properties
		unsafe public bool Enabled
		{
			get
			{
				if (_ai != null) {
					return (*_ai).enab;
				} else {
					return false;
				}
			}
			set
			{
				if (_ai != null) {
					if ((*_ai).enab != value) Dirty = true;
					(*_ai).enab = value;
				}
			}
		}

		/// <summary>
		/// Reports ±10 V when the channel has no native data.
		/// </summary>
		unsafe public eVRange Range
		{
			get
			{
				eVRange range = eVRange.Bip10Volts;
				if (_ai != null) {
					range = (*_ai).range;
				}
				return range;
			}
			set
			{
				if (_ai != null) {
					// Dirty and the change notification fire only when the stored range actually
					// differs.
					if ((*_ai).range != value) {
						Dirty = true;
						(*_ai).range = value;
						OnPropertyChanged("Range");
					}
					// A ground range on one channel of a pair also drives the paired channel's
					// range. Setting Gnd moves a non-Gnd brother to ±30 V, and leaving Gnd copies
					// the new value onto a Gnd brother. A channel without a brother stops here.
					if (brother == null) return;
					if (value == eVRange.GndVolts) {
						if (brother.Range != eVRange.GndVolts) {
							// Stored past the brother's setter, which would copy its new range
							// back onto this grounded channel.
							Dirty = true;
							(*brother._ai).range = eVRange.Bip30Volts;
							brother.OnPropertyChanged("Range");
						}
					} else {
						if (brother.Range == eVRange.GndVolts) {
							brother.Range = value;
						}
					}
				}
			}
		}

		unsafe public eAIMode Mode
		{
			get
			{
				eAIMode mode = eAIMode.Differential;
				if ((*_ai).get() != null) {
					mode = (*_ai).mode;
				}
				return mode;
			}
			set
			{
				if ((*_ai).get() != null) {
					if ((*_ai).mode != value) Dirty = true;
					(*_ai).mode = value;
				}
			}
		}

		public BindingList<eAIMode> Modes()
		{
			BindingList<eAIMode> modes;
			// Only channels 0-7 offer every mode. Channels 8 and up list only single-ended.
			if (Chan < 8)
			{
				modes = AllModes();
			}
			else
			{
				modes = new BindingList<eAIMode>();
				modes.Add(eAIMode.SingleEnded);
			}
			return modes;
		}
		public static BindingList<eAIMode> AllModes()
		{
			BindingList<eAIMode> modes = null;
			modes = new BindingList<eAIMode>();
			foreach (eAIMode mode in Enum.GetValues(typeof(eAIMode)))
			{
				modes.Add(mode);
			}
			return modes;
		}
		unsafe public bool MCT
		{
			get
			{
				if ((*_ai).get() != null) {
					return (*_ai).ismct;
				} else {
					return false;
				}
			}
		}
		/// <summary>
		/// A stored unit code outside eAIUnits reads back as Counts instead of an undefined enum
		/// value.
		/// </summary>
		unsafe public eAIUnits Unit
		{
			get
			{
				int eunits;
				eAIUnits units = eAIUnits.Counts;
				if (_ai != null) {
					eunits = (int)((*_ai).unit);
					if (Enum.IsDefined(typeof(eAIUnits), eunits))
					{
						units = (eAIUnits)eunits;
					}
				}
				return units;
			}
			set
			{
				// Undefined unit values are ignored rather than written to the native channel.
				if (Enum.IsDefined(typeof(eAIUnits), value) && _ai != null)
				{
					if ((*_ai).unit != value) Dirty = true;
					(*_ai).unit = value;
				}
			}
		}

		/// <summary>
		/// The flag lives on the shared device config, so a change on any channel marks the whole
		/// configuration dirty.
		/// </summary>
		unsafe public bool
		Dirty
		{
			get{
				return getDirty((LocationItem *)_cfg);
			}
			set{
				setDirty((LocationItem*)_cfg, value);
			}
		}

		/// <summary>
		/// The channel's name, the string at +4 of the channel settings; a change marks the
		/// configuration dirty.
		/// </summary>
		unsafe public string Name
		{
			get
			{
				if (_ai == null) return string.Empty;
				return ChannelText.Get((byte*)(*_ai).get() + 4);
			}
			set
			{
				if (_ai == null) return;
				if (ChannelText.Set((byte*)(*_ai).get() + 4, value)) Dirty = true;
				OnPropertyChanged("Name");
			}
		}

		unsafe public int Chan
		{
			get
			{
				return _chan;
			}
		}

		/// <summary>
		/// The list is built once per adapter and cached. LGR_5325 hardware omits the ±30 V entry.
		/// </summary>
		unsafe public BindingList<AnalogRangeType> Ranges()
		{
			if (_ranges != null) return _ranges;
			_ranges = new BindingList<AnalogRangeType>();
			if ( ((LocationItem*)_cfg)->getHWType() != eDeviceType.LGR_5325 ) {
				_ranges.Add(new AnalogRangeType(eVRange.Bip30Volts,"±30 Volts"));
			}
			_ranges.Add(new AnalogRangeType(eVRange.Bip10Volts,"±10 Volts"));
			_ranges.Add(new AnalogRangeType(eVRange.Bip5Volts,"±5 Volts"));
			_ranges.Add(new AnalogRangeType(eVRange.Bip1Volts,"±1 Volts"));
			return _ranges;
		}

		/// <summary>
		/// Returns a new list on each call, in enum declaration order.
		/// </summary>
		public static BindingList<eAIUnits> Units()
		{
			BindingList<eAIUnits> units = null;
			units = new BindingList<eAIUnits>();
			foreach (eAIUnits unit in Enum.GetValues(typeof(eAIUnits)))
			{
				units.Add(unit);
			}
			return units;
		}

		#endregion

		#region IDisposable Members

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(_ai != null)
				{
					Module1.DeleteAiChannelHandle(_ai, 1u);
					_ai = null;
				}
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	#region INotifyPropertyChanged Members
		public virtual event PropertyChangedEventHandler PropertyChanged;
	#endregion

	public AIAdapter Brother
	{
		get { return brother; }
	}
	}

	/// <summary>
	/// Reads and writes the name string kept in a channel's settings (28-byte string layout).
	/// </summary>
	internal static class ChannelText
	{
		internal static unsafe string Get(byte* text)
		{
			return new string(Module1.GetCString(text));
		}

		/// <summary>
		/// Assigns value to the string at text and reports whether the stored text changed; the
		/// same text is not written again.
		/// </summary>
		internal static unsafe bool Set(byte* text, string value)
		{
			if (value == null) value = string.Empty;
			if (Get(text) == value) return false;
			byte* temp = stackalloc byte[28];
			LocationAdapter.ToNative((std.al*)temp, value);
			Module1.xpm((std.al*)text, (std.al*)temp);
			Module1.xph((std.al*)temp);
			return true;
		}
	}
}

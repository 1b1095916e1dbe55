/*
 * Wraps each digital channel of a USB1616LGRConfig in a managed adapter. DIChannels makes one
 * adapter per getNumDIOs, and each adapter holds its own reference to its channel. Setters write
 * through that reference and mark the configuration dirty only when a value changes. The dirty
 * flag lives on the configuration itself, so every adapter of the same configuration reads and
 * writes one shared flag. Dispose releases the reference.
 */
using System;
using System.ComponentModel;
using galsaren;

namespace galsaren.lgr5300
{
	unsafe public partial class DIAdapter : IDisposable
	#region fields
	{
		galsaren.lgr5300.USB1616LGRConfig* _cfg;
		boost.ad * _di;
		int _chan;
		#endregion

		#region CPP like static constructor
		public static unsafe DIAdapter[] DIChannels(USB1616LGRConfig* config){
			DIAdapter[] chans = null;
			uint numDIOs = config->getNumDIOs();
			chans = new DIAdapter[numDIOs];
			for (int i = 0; i < numDIOs; ++i)
			{
				chans[i] = new DIAdapter(config, i);
			}
			return chans;
		}
		/// <summary>
		/// Takes its own reference on channel i of the configuration's digital channel list (the
		/// vector at +416): the holder gets the channel address and shares its count.
		/// </summary>
		public unsafe DIAdapter(USB1616LGRConfig* config, int i)
		{
			_cfg = config;
			_chan = i;
			// Eight bytes: a 4-byte channel address at offset 0 and the shared count at offset 4,
			// matching the two copies below.
			_di = (boost.ad*)Module1.@new(8u);
			boost.ad* source = (boost.ad*)Module1.GetAeAt((global::VectorBase2*)((byte*)config + 416), (uint)i);
			*(int*)_di = *(int*)source;
			Module1.SharedCountCopy((boost.detail.shared_count*)((byte*)_di + 4), (boost.detail.shared_count*)((byte*)source + 4));
		}

		unsafe static bool getDirty(LocationItem* item)
		{
			return Module1.IsItemFlagged(item);
		}

		unsafe static void setDirty(LocationItem* item, bool dirty)
		{
			Module1.SetDirty(item, dirty);
		}

		/// <summary>
		/// Each adapter in the list holds a channel reference until it is disposed, so whoever owns
		/// the list disposes its adapters.
		/// </summary>
		public static unsafe BindingList<DIAdapter> Channels(USB1616LGRConfig* config){
			BindingList<DIAdapter> chans = null;

			DIAdapter[] dio = null;

			chans = new BindingList<DIAdapter>();
			dio = DIChannels(config);
			foreach (DIAdapter di in dio)
			{
				chans.Add(di);
			}
			
			return chans;
		}
		#endregion

		#region properties
		unsafe public bool Enabled
		{
			get
			{
				if (_di != null) {
					return _di->enab;
				} else {
					return false;
				}
			}
			set
			{
				if (_di != null) {
					// Only a real change sets Dirty; this setter never clears it.
					if (_di->enab != value) Dirty = true;
					_di->enab = value;
				}
			}
		}

		unsafe public eDIFormat Format
		{
			get
			{
				if (_di != null) {
					return _di->fmt;
				}
				// After Dispose, _di is null, so Format reads as Hexadecimal, Enabled as false and
				// Name as empty, and the setters do nothing.
				return eDIFormat.Hexadecimal;
			}
			set
			{
				if (_di != null) {
					if (_di->fmt != value) Dirty = true;
					_di->fmt = value;
				}
			}
		}

		/// <summary>
		/// A new list on each call, in the order Decimal, Hexadecimal, Binary, Bitwise.
		/// </summary>
		public static BindingList<DigitalFormatType> Formats()
		{
			BindingList<DigitalFormatType> formats = null;
			formats = new BindingList<DigitalFormatType>();
			formats.Add(new DigitalFormatType(eDIFormat.Decimal, "Decimal"));
			formats.Add(new DigitalFormatType(eDIFormat.Hexadecimal, "Hexadecimal"));
			formats.Add(new DigitalFormatType(eDIFormat.Binary, "Binary"));
			formats.Add(new DigitalFormatType(eDIFormat.Bitwise, "Bitwise"));
			return formats;
		}
		/// <summary>
		/// The flag is cast from the configuration, so setting it false from one adapter clears it
		/// for all adapters of that configuration.
		/// </summary>
		unsafe public bool Dirty
		{
			get{
				return getDirty((LocationItem *)_cfg);
			}
			set{
				setDirty((LocationItem*)_cfg, value);
			}
		}
		/// <summary>
		/// The line's name, the string at +4 of the channel settings.
		/// </summary>
		unsafe public string Name
		{
			get
			{
				if (_di == null) return string.Empty;
				return ChannelText.Get((byte*)_di->get() + 4);
			}
			set
			{
				if (_di == null) return;
				// Dirty is set only when ChannelText.Set reports that the stored text changed.
				if (ChannelText.Set((byte*)_di->get() + 4, value)) Dirty = true;
			}
		}
		unsafe public int Chan
		{
			get
			{
				return _chan;
			}
		}
		#endregion

		#region IDisposable Members
		unsafe protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Setting _di to null makes a second Dispose call skip the native release.
				if (_di != null)
					Module1.DeleteDiChannelHandle(_di, 1u);
				_di = null;
			}
		}
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		#endregion
	}
}

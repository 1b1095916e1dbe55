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
		/// <summary>
		/// Creates one adapter per digital I/O line reported by the config, indexed from zero.
		/// </summary>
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
		/// Wraps the same adapters in a BindingList so configuration grids can bind to them
		/// directly.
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
				// Reports Hexadecimal when the channel has no native data.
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
		/// Builds a new list on every call, so callers may modify it freely. Its order fixes the
		/// order shown in the UI.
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
		/// Stored on the shared config, like the analog channels' flag, so every channel reads the
		/// same value.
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
				galsaren.lgr5300delete(_di);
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

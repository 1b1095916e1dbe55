/*
 * Exposes four on/off event options of a native event-setting record as bool properties for
 * binding, storing each one as a byte of 1 or 0. The setters raise the owning configuration's
 * shared dirty flag only when the stored byte actually changes. Dispose destroys the native record
 * and frees its memory once.
 */
using System;
using System.Runtime.InteropServices;

namespace galsaren.lgr5300
{
internal unsafe class EventAdapter : IDisposable
{
	/// <summary>
	/// Configuration that this adapter reports changes to; it is read through a LocationItem view
	/// to get and set the dirty flag.
	/// </summary>
	private USB1616LGRConfig* _cfg;

	private boost.EventSettingPtr* _evt;

	public unsafe bool Dirty
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return ((LocationItem*)_cfg)->IsDirty();
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			((LocationItem*)_cfg)->SetDirty(value);
		}
	}

	public unsafe bool OnTrigger
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _evt->get()->OnTrigger != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			// Compares against 1 or 0, so writing the same value again leaves Dirty untouched.
			if (_evt->get()->OnTrigger != (value ? 1 : 0))
			{
				Dirty = true;
			}
			_evt->get()->OnTrigger = (byte)(value ? 1 : 0);
		}
	}

	public unsafe bool OnButtonPress
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _evt->get()->OnButtonPress != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (_evt->get()->OnButtonPress != (value ? 1 : 0))
			{
				Dirty = true;
			}
			_evt->get()->OnButtonPress = (byte)(value ? 1 : 0);
		}
	}

	public unsafe bool OnDigitalChange
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _evt->get()->OnDigitalChange != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (_evt->get()->OnDigitalChange != (value ? 1 : 0))
			{
				Dirty = true;
			}
			_evt->get()->OnDigitalChange = (byte)(value ? 1 : 0);
		}
	}

	public unsafe bool OnPatternMatch
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _evt->get()->OnPatternMatch != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (_evt->get()->OnPatternMatch != (value ? 1 : 0))
			{
				Dirty = true;
			}
			_evt->get()->OnPatternMatch = (byte)(value ? 1 : 0);
		}
	}

	private unsafe void ReleaseEvent()
	{
		boost.EventSettingPtr* obj = _evt;
		if (obj != null)
		{
			// The field is cleared before the record is destroyed, so a repeated call sees null
			// and frees nothing twice.
			_evt = null;
			obj->Destroy();
			NativeHeap.Delete(obj, 1u);
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseEvent();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
}

/*
 * Presents each per-channel MCT setting of a native configuration as typed properties, converting
 * stored 16-bit counts to volts with the gain table for that channel's range. MCTChannels builds
 * one adapter per MCT item, indexed by channel. Threshold and Hysteresis are linked: the stored
 * hysteresis is an absolute level, so changing the threshold or the type re-applies the hysteresis
 * width afterwards. The setters raise the configuration's shared dirty flag only on an actual
 * change.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace galsaren.lgr5300
{
public unsafe partial class MCTAdapter : IDisposable
{
	private USB1616LGRConfig* _cfg;

	private int _chan;

	private boost.MctSettingPtr* _mct;

	private double minV;

	private double maxV;

	private double slope;

	private double offset;

	public static unsafe MCTAdapter[] MCTChannels(USB1616LGRConfig* config)
	{
		int num = 0;
		MCTAdapter[] array = null;
		// An empty item list gives num2 = -1 and so a zero-length array.
		int num2 = (int)config->MctItems.size() - 1;
		array = new MCTAdapter[num2 + 1];
		for (num = 0; num <= num2; num++)
		{
			array[num] = new MCTAdapter(config, num);
		}
		return array;
	}

	private unsafe void ReleaseMct()
	{
		if (_mct != null)
		{
			_mct->Destroy();
			NativeHeap.Delete(_mct, 1u);
		}
	}

	public int Chan => _chan;

	public unsafe bool Enabled
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _mct->get()->Enabled != 0;
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			if (_mct->get() != null)
			{
				if (_mct->get()->Enabled != (value ? 1 : 0))
				{
					Dirty = true;
				}
				_mct->get()->Enabled = (byte)(value ? 1 : 0);
				// The device item at the same index mirrors the enable state in CtrEnabled.
				sbyte z = (sbyte)(value ? 1 : 0);
				_cfg->DevItems[_chan].get()->CtrEnabled = z;
			}
		}
	}

	public static BindingList<MCTType> MCTTypes()
	{
		BindingList<MCTType> bindingList = null;
		bindingList = new BindingList<MCTType>();
		bindingList.Add(new MCTType(eMCTType.AboveThreshold, "Above Threshold"));
		bindingList.Add(new MCTType(eMCTType.AboveThresholdWithLatch, "Above Threshold w/ Latch"));
		bindingList.Add(new MCTType(eMCTType.BelowThreshold, "Below Threshold"));
		bindingList.Add(new MCTType(eMCTType.BelowThresholdWithLatch, "Below Threshold w/ Latch"));
		bindingList.Add(new MCTType(eMCTType.RisingEdge, "Rising Edge"));
		bindingList.Add(new MCTType(eMCTType.RisingEdgeWithLatch, "Rising Edge w/ Latch"));
		bindingList.Add(new MCTType(eMCTType.FallingEdge, "Falling Edge"));
		bindingList.Add(new MCTType(eMCTType.FallingEdgeWithLatch, "Falling Edge w/ Latch"));
		return bindingList;
	}

	public unsafe eMCTType MctType
	{
		get
		{
			return (eMCTType)_mct->get()->Type;
		}
		set
		{
			// The type's odd/even bit decides which side of the threshold the hysteresis level
			// sits on, so the width in volts is captured first and re-applied under the new type.
			double hysteresis = Hysteresis;
			if (_mct->get()->Type != (int)value)
			{
				Dirty = true;
			}
			_mct->get()->Type = (ushort)value;
			Hysteresis = hysteresis;
		}
	}

	public unsafe double Threshold
	{
		get
		{
			double result = 0.0;
			double num = 0.0;
			double num2 = GainTable.Slope(_cfg->DevItems[_chan].get()->Range, 1);
			double num3 = GainTable.Offset(_cfg->DevItems[_chan].get()->Range, 1);
			num = _mct->get()->Threshold;
			// Converts counts to volts: with a slope of 0.0003 and an offset of -10, a count of
			// 40000 gives 2.0 V.
			num *= num2;
			num += num3;
			result = num;
			return result;
		}
		set
		{
			double num = Hysteresis;
			double num3 = GainTable.Slope(_cfg->DevItems[_chan].get()->Range, 1);
			double num4 = GainTable.Offset(_cfg->DevItems[_chan].get()->Range, 1);
			// Inverse conversion, where adding 0.5 before truncation rounds to the nearest count;
			// for example, 2.0 V gives 40000.5, stored as 40000. Voltages outside the range clamp
			// to 0 or 65535.
			value = (value - num4) / num3 + 0.5;
			ushort num2;
			if (value < 0.0)
			{
				num2 = 0;
			}
			else if (value > 65535.0)
			{
				num2 = 65535;
			}
			else
			{
				num2 = (ushort)((uint)value & 65535u);
			}
			if (_mct->get()->Threshold != num2)
			{
				Dirty = true;
			}
			_mct->get()->Threshold = num2;
			// Restores the earlier width so the hysteresis level moves with the new threshold.
			Hysteresis = num;
		}
	}

	public unsafe double Hysteresis
	{
		get
		{
			double result = 0.0;
			double num = GainTable.Slope(_cfg->DevItems[_chan].get()->Range, 1);
			double num2 = GainTable.Offset(_cfg->DevItems[_chan].get()->Range, 1);
			double num3 = _mct->get()->Hysteresis * num + num2;
			double num4 = Threshold - num3;
			// Returned as a non-negative distance from the threshold, whichever side the level
			// sits on.
			result = Math.Abs(num4);
			return result;
		}
		set
		{
			value = Math.Abs(value);
			// Odd types place the level above the threshold and even types below it; for example,
			// a threshold of 1.0 V with a width of 0.2 gives 1.2 V or 0.8 V.
			double num = Threshold + (((_mct->get()->Type & 1) != 0) ? 1.0 : -1.0) * value;
			double num3 = GainTable.Slope(_cfg->DevItems[_chan].get()->Range, 1);
			double num4 = GainTable.Offset(_cfg->DevItems[_chan].get()->Range, 1);
			num = (num - num4) / num3 + 0.5;
			ushort num2;
			if (num < 0.0)
			{
				num2 = 0;
			}
			else if (num > 65535.0)
			{
				num2 = 65535;
			}
			else
			{
				num2 = (ushort)((uint)num & 65535u);
			}
			if (_mct->get()->Hysteresis != num2)
			{
				Dirty = true;
			}
			_mct->get()->Hysteresis = num2;
		}
	}

	public unsafe double Vmax
	{
		get
		{
			return GainTable.MaxVolts(_cfg->DevItems[_chan].get()->Range);
		}
	}

	public unsafe double Vmin
	{
		get
		{
			return GainTable.MinVolts(_cfg->DevItems[_chan].get()->Range);
		}
	}

	public unsafe bool Dirty
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			// Shared by every adapter on the same configuration; the property setters in this
			// class only ever set it to true.
			return ((LocationItem*)_cfg)->IsDirty();
		}
		[param: MarshalAs(UnmanagedType.U1)]
		set
		{
			((LocationItem*)_cfg)->SetDirty(value);
		}
	}

	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			ReleaseMct();
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
}

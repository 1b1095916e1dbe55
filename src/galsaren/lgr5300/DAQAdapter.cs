/*
 * Exposes a native acquisition configuration's scan and trigger settings as bindable managed
 * properties. The constructor takes shared references on the two settings blocks held inside the
 * configuration. The Scan and Trig accessors fetch the block addresses on each use. Each property
 * reads or writes a raw field there, converting between stored counts and the chosen display unit
 * through pacerBase and durationBase. Setters compare the old and new value and set Dirty, which
 * flags the shared configuration item rather than this object. Static helpers build BindingLists
 * of enum values for pickers, and Dispose drops the two references.
 */
using galsaren.lgr5300;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace galsaren.lgr5300
{
    public partial class DAQAdapter : IDisposable
    {
        /// <summary>
        /// Mirrors the native scan block byte for byte. Fields are read and written through a raw
        /// pointer with no marshalling, so each offset must match the block GetDaqScanConfig
        /// returns.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        struct ScanSettings
        {
            [FieldOffset(0)] public long PreScans;
            [FieldOffset(8)] public long PostScans;
            [FieldOffset(16)] public int Length;
            [FieldOffset(20)] public ushort ExtScanDivisor;
            [FieldOffset(24)] public double PacerRate;
            [FieldOffset(32)] public double PostRate;
            [FieldOffset(41)] public byte OutputPacer;
            [FieldOffset(44)] public int PacerEdge;
            [FieldOffset(48)] public int PacerUnits;
        }

        /// <summary>
        /// Mirrors the native trigger block through a raw pointer in the same way. Threshold and
        /// Hysteresis hold raw codes from 0 to 4095 that the analog properties convert to volts.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        struct TriggerSettings
        {
            [FieldOffset(1)] public byte Rearm;
            [FieldOffset(4)] public int Mode;
            [FieldOffset(8)] public int Sensitivity;
            [FieldOffset(12)] public byte Range;
            [FieldOffset(13)] public byte EdgeSense;
            [FieldOffset(14)] public ushort Hysteresis;
            [FieldOffset(16)] public ushort Threshold;
            [FieldOffset(18)] public ushort PatternMask;
            [FieldOffset(20)] public ushort Pattern;
        }

        /// <summary>
        /// _cfg is only borrowed: nothing here frees it. _scan and _trig are 8-byte holders that
        /// the constructor allocates and ReleaseNative deletes.
        /// </summary>
        unsafe USB1616LGRConfig* _cfg;
        unsafe boost.af* _scan;
        unsafe boost.ag* _trig;

        unsafe ScanSettings* Scan
        {
            // Resolves the block through the holder on every access, so a null holder is never
            // looked at here. Only the PreTrigLength and PostTrigLength getters test _scan before
            // using it.
            get { return (ScanSettings*)Module1.GetDaqScanConfig((boost.SharedAgNode*)_scan); }
        }
        unsafe TriggerSettings* Trig
        {
            get { return (TriggerSettings*)Module1.GetDaqTriggerConfig((boost.SharedAhNode*)_trig); }
        }

        /// <summary>
        /// Takes its own references on the configuration's scan settings (holder at +376) and
        /// trigger settings (holder at +384): each fresh holder gets the block's address and
        /// shares its count; ReleaseNative drops them.
        /// </summary>
        public unsafe DAQAdapter(USB1616LGRConfig* cfg)
        {
            _cfg = cfg;
            byte* source = (byte*)cfg + 376;
            _scan = (boost.af*)Module1.@new(8u);
            *(int*)_scan = *(int*)source;
            Module1.SharedCountCopy((boost.detail.shared_count*)((byte*)_scan + 4), (boost.detail.shared_count*)(source + 4));
            source = (byte*)cfg + 384;
            _trig = (boost.ag*)Module1.@new(8u);
            *(int*)_trig = *(int*)source;
            Module1.SharedCountCopy((boost.detail.shared_count*)((byte*)_trig + 4), (boost.detail.shared_count*)(source + 4));
            // The indexer is created last and keeps a back-reference to this adapter, so its reads
            // and writes go through this adapter's Trig and Dirty.
            _maskBits = new MaskBitIndexer(this);
        }

        private MaskBitIndexer _maskBits;

        /// <summary>
        /// Indexed access to the 16 mask bits of the digital pattern trigger: a set bit takes part
        /// in the compare, a clear bit is "don't care".
        /// </summary>
        public MaskBitIndexer DigitalTrigMaskBit
        {
            get { return _maskBits; }
        }

        /// <summary>
        /// A separate object, so that DigitalTrigMaskBit[i] can address PatternMask while this[i]
        /// on the adapter addresses Pattern.
        /// </summary>
        public sealed class MaskBitIndexer
        {
            private readonly DAQAdapter _owner;

            internal MaskBitIndexer(DAQAdapter owner)
            {
                _owner = owner;
            }

            public unsafe bool this[int bit]
            {
                // Bits 16 to 31 lie outside the 16-bit mask. They read as false, and in the setter
                // the ushort cast drops them, so nothing changes.
                get { return (_owner.Trig->PatternMask & (1 << bit)) != 0; }
                set
                {
                    // Builds the new mask first so Dirty is set only when the bit really flips.
                    // For example, mask 0x0005 with bit 1 set true gives 0x0007 and marks dirty,
                    // but setting bit 0 true leaves 0x0005 and does not.
                    ushort mask = value ? (ushort)(_owner.Trig->PatternMask | (1 << bit)) : (ushort)(_owner.Trig->PatternMask & ~(1 << bit));
                    if (mask != _owner.Trig->PatternMask)
                        _owner.Dirty = true;
                    _owner.Trig->PatternMask = mask;
                }
            }
        }

        /// <summary>
        /// Bit of the digital trigger pattern; only a real change marks the configuration dirty.
        /// </summary>
        public unsafe bool this[int bit]
        {
            get { return (Trig->Pattern & (1 << bit)) != 0; }
            set
            {
                // Same rule as the mask indexer, applied to Pattern. Pattern bits are compared
                // only where the matching PatternMask bit is set.
                ushort pattern = value ? (ushort)(Trig->Pattern | (1 << bit)) : (ushort)(Trig->Pattern & ~(1 << bit));
                if (pattern != Trig->Pattern)
                    Dirty = true;
                Trig->Pattern = pattern;
            }
        }

        /// <summary>
        /// Always returns a list holding exactly one new adapter over cfg, for list-based binding.
        /// Disposing that adapter releases its block references.
        /// </summary>
        public static unsafe BindingList<DAQAdapter> DAQScan(USB1616LGRConfig* cfg)
        {
            BindingList<DAQAdapter> lst = null;
            DAQAdapter cfgAdapter = null;
            lst = null;
            cfgAdapter = new DAQAdapter(cfg);
            lst = new BindingList<DAQAdapter>();
            lst.Add(cfgAdapter);
            return lst;
        }
        /// <summary>
        /// Deletes each holder that is still set and then clears the field, so a repeated call
        /// finds null and does nothing.
        /// </summary>
        unsafe void ReleaseNative()
        {
            boost.af* scan = _scan;
            if (scan != null)
                Module1.DeleteScanHandle(scan, 1u);
            _scan = null;
            boost.ag* trig = _trig;
            if (trig != null)
                Module1.DeleteTriggerHandle(trig, 1u);
            _trig = null;
        }
        /// <summary>
        /// Converts PreScans to the DurationUnit. In scans mode it returns the raw count; otherwise
        /// it returns scans ÷ PacerRate ÷ durationBase. For example, 5 scans at PacerRate 1000 in
        /// msec gives 5/1000 = 0.005 s, then 0.005/0.001 = 5. A PacerRate of zero or less skips the
        /// rate division.
        /// </summary>
        public unsafe double PreTrigLength
        {
            get
            {
                double len;
                double scansPerSecond;
                if (_scan == ((void*)0))
                    return 0;
                len = (Scan->PreScans);
                if (Scan->Length == ((int)(eDAQDuration.scans)))
                    return len;
                scansPerSecond = Scan->PacerRate;
                if (scansPerSecond > 0)
                    len = len / scansPerSecond;
                scansPerSecond = durationBase((eDAQDuration)(Scan->Length));
                len = len / scansPerSecond;
                return len;
            }
            set
            {
                // In scans mode the value is stored directly. The (long) cast truncates, so 2.7
                // stores 2 scans.
                if (Scan->Length == ((int)(eDAQDuration.scans)))
                {
                    if ((Scan->PreScans) != ((long)(value)))
                        Dirty = true;
                    Scan->PreScans = ((long)(value));
                    return;
                }
                // Inverse of the getter: value × PacerRate × durationBase, truncated to whole
                // scans. For example, 5 msec at rate 1000 gives 5 × 1000 × 0.001 = 5 scans.
                double scansPerSecond = Scan->PacerRate;
                if (scansPerSecond > 0)
                    value = value * scansPerSecond;
                scansPerSecond = durationBase((eDAQDuration)(Scan->Length));
                value = value * scansPerSecond;
                // A result of 1 scan or fewer is dropped silently and PreScans stays unchanged.
                // The scans branch above has no such limit.
                if (value <= 1)
                    return;
                if ((Scan->PreScans) != ((long)(value)))
                    Dirty = true;
                Scan->PreScans = ((long)(value));
            }
        }
        /// <summary>
        /// Same conversion as PreTrigLength, but on PostScans and PostRate, so the two halves of
        /// the capture are timed by their own rates.
        /// </summary>
        public unsafe double PostTrigLength
        {
            get
            {
                double len;
                double scansPerSecond;
                if (_scan == ((void*)0))
                    return 0;
                len = (Scan->PostScans);
                if (Scan->Length == ((int)(eDAQDuration.scans)))
                    return len;
                scansPerSecond = Scan->PostRate;
                if (scansPerSecond > 0)
                    len = len / scansPerSecond;
                scansPerSecond = durationBase((eDAQDuration)(Scan->Length));
                len = len / scansPerSecond;
                return len;
            }
            set
            {
                if (Scan->Length == ((int)(eDAQDuration.scans)))
                {
                    if ((Scan->PostScans) != value)
                        Dirty = true;
                    Scan->PostScans = ((long)(value));
                    return;
                }
                double scansPerSecond = Scan->PostRate;
                if (scansPerSecond > 0)
                    value = value * scansPerSecond;
                scansPerSecond = durationBase((eDAQDuration)(Scan->Length));
                value = value * scansPerSecond;
                // As in PreTrigLength, a converted length of 1 scan or fewer leaves PostScans
                // untouched.
                if (value <= 1)
                    return;
                if ((Scan->PostScans) != value)
                    Dirty = true;
                Scan->PostScans = ((long)(value));
            }
        }
        /// <summary>
        /// Lowest allowed rate in the current pacing unit: Module1.cys × pacerBase. For period
        /// units it is inverted, and the result is then the longest allowed period.
        /// </summary>
        public unsafe double MinRate
        {
            get
            {
                double r;
                bool slow;
                double tb;
                r = Module1.cys;
                tb = pacerBase((eDAQPacing)(Scan->PacerUnits));
                // Codes above 4 are treated as period units throughout this class. Every rate
                // property makes the same test and inverts the value.
                slow = (Scan->PacerUnits > 4) ? true : false;
                r = r * tb;
                if (slow)
                    r = 1 / r;
                return r;
            }
        }
        /// <summary>
        /// Highest allowed rate in the current unit. It is the smaller of two limits: cyv divided
        /// by the ComputeTotalCount value, and cyu (cyt for LGR_5325) divided by the GetAiCount
        /// value. It is scaled by pacerBase and inverted for period units.
        /// </summary>
        public unsafe double MaxRate
        {
            get
            {
                double r;
                double ql;
                double rdq;
                double rdw;
                double rq;
                double rqw;
                double wq;
                rqw = Module1.GetAiCount(_cfg);
                ql = Module1.ComputeTotalCount(_cfg);
                rdq = Module1.cyu;
                rdw = Module1.cyv;
                wq = pacerBase((eDAQPacing)(Scan->PacerUnits));
                bool slow = (Scan->PacerUnits > 4) ? true : false;
                // Raising the count to at least 1 keeps the division below from dividing by zero
                // or by a fraction.
                if (ql < 1)
                    ql = 1;
                rdw = rdw / ql;
                // When GetAiCount gives less than 1, the second limit is skipped and only the
                // cyv-based limit is returned.
                if (rqw < 1)
                {
                    rdw = rdw * wq;
                    if (slow)
                        rdw = 1 / rdw;
                    return rdw;
                }
                if (Module1.LocationItemDeviceType((LocationItem*)_cfg) == eDeviceType.LGR_5325)
                    rdq = Module1.cyt;
                rdq = rdq / rqw;
                // For example, limits of 50000 and 40000 give 40000; in kHz (base 0.001) that is
                // returned as 40.
                if (rdq < rdw)
                    rq = rdq;
                else
                    rq = rdw;
                r = rq;
                r = r * wq;
                if (slow)
                    r = 1 / r;
                return r;
            }
        }
        /// <summary>
        /// Returns PacerRate in the display unit, as rate × pacerBase, inverted for period units;
        /// 1000 stored shows as 1 in kHz. A value outside MinRate..MaxRate is written back clamped
        /// through the setter, so just reading this can change PacerRate and set Dirty.
        /// </summary>
        public unsafe double PreTrigRate
        {
            get
            {
                double r = Scan->PacerRate;
                double tb;
                double mx;
                double mn;
                tb = pacerBase((eDAQPacing)(Scan->PacerUnits));
                mx = MaxRate;
                mn = MinRate;
                r = r * tb;
                // In period units MaxRate is the shortest period and MinRate the longest, so the
                // comparisons are reversed.
                if (Scan->PacerUnits > 4)
                {
                    r = 1 / r;
                    if (r < mx)
                        { PreTrigRate = mx; return mx; }
                    if (r > mn)
                        { PreTrigRate = mn; return mn; }
                } else 
                {
                    if (r > mx)
                        { PreTrigRate = mx; return mx; }
                    if (r < mn)
                        { PreTrigRate = mn; return mn; }
                }
                return r;
            }
            // Clamps to the limits in display units, then converts back: inverts for period units
            // and divides by pacerBase. For example, 2 in kHz stores 2/0.001 = 2000.
            set
            {
                double tb;
                double mx;
                double mn;
                tb = pacerBase((eDAQPacing)(Scan->PacerUnits));
                mx = MaxRate;
                mn = MinRate;
                bool slow = (Scan->PacerUnits > 4) ? true : false;
                if (slow)
                {
                    if (value < mx)
                        value = mx;
                    else
                        if (value > mn)
                            value = mn;
                } 
                else
                {
                    if (value > mx)
                        value = mx;
                    else
                        if (value < mn)
                            value = mn;
                }
                if (slow)
                    value = 1 / value;
                value = value / tb;
                // A result below 0.99999 × cys is ignored and PacerRate keeps its old value.
                if (value < (0.99999 * Module1.cys))
                    return;
                if ((Scan->PacerRate) != value)
                    Dirty = true;
                Scan->PacerRate = value;
            }
        }


        /// <summary>
        /// Same conversions and clamping as PreTrigRate, but on PostRate. The limits still come
        /// from PacerUnits, which both rates share.
        /// </summary>
        public unsafe double PostTrigRate
        {
            get
            {
                double r = Scan->PostRate;
                double tb;
                double mx;
                double mn;
                tb = pacerBase((eDAQPacing)(Scan->PacerUnits));
                mx = MaxRate;
                mn = MinRate;
                r = r * tb;
                if (Scan->PacerUnits > 4)
                {
                    r = 1 / r;
                    if (r < mx)
                        { PostTrigRate = mx; return mx; }
                    if (r > mn)
                        { PostTrigRate = mn; return mn; }
                } 
                else 
                {
                    if (r > mx)
                        { PostTrigRate = mx; return mx; }
                    if (r < mn)
                        { PostTrigRate = mn; return mn; }
                }
                return r;
            }
            set
            {
                double tb;
                double mx;
                double mn;
                tb = pacerBase((eDAQPacing)(Scan->PacerUnits));
                mx = MaxRate;
                mn = MinRate;
                bool slow = (Scan->PacerUnits > 4) ? true : false;
                if (slow)
                {
                    if (value < mx)
                        value = mx;
                    else
                        if (value > mn)
                            value = mn;
                } 
                else
                {
                    if (value > mx)
                        value = mx;
                    else
                        if (value < mn)
                            value = mn;
                }
                if (slow)
                    value = 1 / value;
                value = value / tb;
                // Unlike the pre-trigger setter, this one has no cys floor; only a result of zero
                // or less is rejected.
                if (value <= 0)
                    return;
                if ((Scan->PostRate) != value)
                    Dirty = true;
                Scan->PostRate = value;
            }
        }


        /// <summary>
        /// Stored as a single byte, 0 or 1. Any nonzero byte reads as true.
        /// </summary>
        public unsafe bool OutputPacer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool op = ((Scan->OutputPacer) != 0) ? true : false;
                return op;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ((Scan->OutputPacer) != ((value == true) ? 1 : 0))
                    Dirty = true;
                Scan->OutputPacer = (byte)((value == true) ? 1 : 0);
            }
        }


        /// <summary>
        /// Changes only how PreScans and PostScans are shown and entered. The stored counts stay
        /// the same, and this setter does not set Dirty.
        /// </summary>
        public unsafe eDAQDuration DurationUnit
        {
            get
            {
                eDAQDuration u = (eDAQDuration)(Scan->Length);
                return u;
            }
            set
            {
                Scan->Length = ((int)(value));
            }
        }


        /// <summary>
        /// Lists every eDAQDuration value in ascending numeric order, as Enum.GetValues returns
        /// them. The finally block disposes the enumerator when it supports IDisposable, as foreach
        /// would.
        /// </summary>
        public static BindingList<eDAQDuration> DurationUnits()
        {
            System.Collections.IEnumerator values;
            BindingList<eDAQDuration> lst = null;
            values = null;
            lst = new BindingList<eDAQDuration>();
            values = Enum.GetValues(typeof(eDAQDuration)).GetEnumerator();
            try
            {
                while (values.MoveNext())
                {
                    eDAQDuration u = (eDAQDuration)(values.Current);
                    lst.Add(u);
                }
            } finally
            {
                IDisposable disposable = values as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            return lst;
        }
        /// <summary>
        /// Changes the display scale and the MinRate and MaxRate of both rates without touching
        /// PacerRate or PostRate. It does not set Dirty. Moving across code 4 switches the display
        /// between rate and period.
        /// </summary>
        public unsafe eDAQPacing PacingUnit
        {
            get
            {
                eDAQPacing u = (eDAQPacing)(Scan->PacerUnits);
                return u;
            }
            set
            {
                Scan->PacerUnits = ((int)(value));
            }
        }
        /// <summary>
        /// Same enumeration pattern as DurationUnits, for eDAQPacing.
        /// </summary>
        public static BindingList<eDAQPacing> PacingUnits()
        {
            System.Collections.IEnumerator values;
            BindingList<eDAQPacing> lst = null;
            values = null;
            lst = new BindingList<eDAQPacing>();
            values = Enum.GetValues(typeof(eDAQPacing)).GetEnumerator();
            try
            {
                while (values.MoveNext())
                {
                    eDAQPacing u = (eDAQPacing)(values.Current);
                    lst.Add(u);
                }
            } finally
            {
                IDisposable disposable = values as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            return lst;
        }
        /// <summary>
        /// Same enumeration pattern, for eDAQEdge.
        /// </summary>
        public static BindingList<eDAQEdge> PacerEdges()
        {
            System.Collections.IEnumerator values;
            BindingList<eDAQEdge> lst = null;
            values = null;
            lst = new BindingList<eDAQEdge>();
            values = Enum.GetValues(typeof(eDAQEdge)).GetEnumerator();
            try
            {
                while (values.MoveNext())
                {
                    eDAQEdge u = (eDAQEdge)(values.Current);
                    lst.Add(u);
                }
            } finally
            {
                IDisposable disposable = values as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            return lst;
        }
        public unsafe int ExtPacerDivisor
        {
            get
            {
                int d = Scan->ExtScanDivisor;
                return d;
            }
            set
            {
                // Clamped to 1..65535 so it fits the ushort field without wrapping and is never 0.
                // For example, 0 stores 1 and 70000 stores 65535.
                if (value < 1)
                    value = 1;
                else
                    if (value > 65535)
                        value = ((int)(65535));
                if ((Scan->ExtScanDivisor) != value)
                    Dirty = true;
                Scan->ExtScanDivisor = ((ushort)(value));
            }
        }
        public unsafe eDAQEdge PacerEdge
        {
            get
            {
                eDAQEdge e = (eDAQEdge)(Scan->PacerEdge);
                return e;
            }
            set
            {
                // Stored as the enum's integer value; Dirty is set only on a change.
                if ((Scan->PacerEdge) != ((int)(value)))
                    Dirty = true;
                Scan->PacerEdge = ((int)(value));
            }
        }
        public unsafe eTrigType TriggerType
        {
            get
            {
                // Stored in Trig->Mode as the enum's integer value.
                eTrigType t = (eTrigType)(Trig->Mode);
                return t;
            }
            set
            {
                if ((Trig->Mode) != ((int)(value)))
                Dirty = true;
                Trig->Mode = ((int)(value));
            }
        }

        /// <summary>
        /// Same enumeration pattern, for eTrigType.
        /// </summary>
        public static BindingList<eTrigType> TriggerTypes()
        {
            System.Collections.IEnumerator values;
            BindingList<eTrigType> lst = null;
            values = null;
            lst = new BindingList<eTrigType>();
            values = Enum.GetValues(typeof(eTrigType)).GetEnumerator();
            try
            {
                while (values.MoveNext())
                {
                    eTrigType t = (eTrigType)(values.Current);
                    lst.Add(t);
                }
            } finally
            {
                IDisposable disposable = values as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            return lst;
        }
        public unsafe eTrigEdge TriggerEdge
        {
            get
            {
                // Shares Trig->Sensitivity with DigitalTrigMatch, so changing one changes the
                // other.
                eTrigEdge e = (eTrigEdge)(Trig->Sensitivity);
                return e;
            }
            set
            {
                double hysteresis;
                // Reads the hysteresis width before the change and reapplies it after, so the
                // hysteresis level moves to the side of the threshold that the new Sensitivity
                // selects while keeping its width.
                hysteresis = AnalogHysteresis;
                if ((Trig->Sensitivity) != ((int)(value)))
                    Dirty = true;
                Trig->Sensitivity = ((int)(value));
                AnalogHysteresis = hysteresis;
            }
        }
        public unsafe double AnalogThreshold
        {
            get
            {
                // Maps the raw 0..4095 code to volts as raw × 0.0048828125 − 10, tripled when
                // Range is 0. For example, raw 2252 gives 0.99609 V, or 2.988 V when Range is 0.
                double v = Trig->Threshold;
                v = v * 0.0048828125;
                v = v - 10;
                if ((Trig->Range) == 0)
                    v = v * 3;
                return v;
            }
            set
            {
                double hysteresis;
                ushort tv;
                // Reads the hysteresis width first and reapplies it at the end, so the hysteresis
                // level follows the new threshold.
                hysteresis = AnalogHysteresis;
                if ((Trig->Range) == 0)
                    value = value / 3;
                // Inverse mapping: value × 204.8 + 2048, clamped to 0..4095 and truncated. For
                // example, 1 V gives 2252.8 and stores 2252, which reads back as 0.99609 V.
                value = value * 204.8;
                value = value + 2048;
                tv = 0;
                if (value < 0)
                    tv = ((ushort)(0));
                else
                    if (value > 4095)
                        tv = ((ushort)(4095));
                    else
                        tv = ((ushort)((uint)(value) & 65535));
                if ((Trig->Threshold) != tv)
                    Dirty = true;
                Trig->Threshold = tv;
                AnalogHysteresis = hysteresis;
            }
        }
        public unsafe double AnalogHysteresis
        {
            get
            {
                // Hysteresis is stored as the raw level of a second crossing point, not as a
                // width. The getter converts that level to volts and returns its non-negative
                // distance from AnalogThreshold.
                double th = Trig->Hysteresis;
                th = th * 0.0048828125;
                th = th - 10;
                if ((Trig->Range) == 0)
                    th = th * 3;
                th = th - AnalogThreshold;
                double abs;
                if (th > 0)
                    abs = th;
                else
                    abs = -th;
                th = abs;
                return th;
            }
            set
            {
                double th2;
                ushort tv;
                // A negative width is used by its magnitude.
                if (value <= 0)
                    value = -value;
                double msg;
                // Sensitivity 0 puts the hysteresis level below the threshold (direction −1); any
                // other value puts it above (+1).
                if ((Trig->Sensitivity) == 0)
                    msg = ((double)(-1));
                else
                    msg = ((double)(1));
                th2 = AnalogThreshold;
                double rv;
                rv = Module1.ComputeNegativeLimit((int)(AnalogTriggerRange));
                rv = rv - (msg * th2);
                // Caps the width 0.001 under ComputeNegativeLimit(range) − direction × threshold.
                // For example, if the limit were 10, the threshold 2 V and the direction +1, then
                // rv = 8 and a requested width of 9 becomes 7.999.
                if (value > rv)
                    value = rv - 0.001;
                // For example, threshold 1 V, width 0.5 and direction +1 give a level of 1.5 V.
                // That is 1.5 × 204.8 + 2048 = 2355.2, stored as 2355 after the same clamp to
                // 0..4095 used for the threshold.
                th2 = th2 + (msg * value);
                if ((Trig->Range) == 0)
                    th2 = th2 / 3;
                th2 = th2 * 204.8;
                th2 = th2 + 2048;
                tv = 0;
                if (th2 < 0)
                    tv = ((ushort)(0));
                else
                    if (th2 > 4095)
                        tv = ((ushort)(4095));
                    else
                        tv = ((ushort)((uint)(th2) & 65535));
                if ((Trig->Hysteresis) != tv)
                    Dirty = true;
                Trig->Hysteresis = tv;
            }
        }
        public unsafe eVRange AnalogTriggerRange
        {
            get
            {
                eVRange vr;
                // A nonzero Range byte reads as Bip10Volts and 0 as Bip30Volts. Range 0 is the
                // case that triples the threshold and hysteresis volts.
                if ((Trig->Range) != 0)
                    vr = eVRange.Bip10Volts;
                else
                    vr = eVRange.Bip30Volts;
                return vr;
            }
            set
            {
                int rg;
                int inverted;
                // Stores 1 for any nonzero enum value and 0 for zero. Dirty is set when the stored
                // byte differs from the one about to be written. The raw threshold and hysteresis
                // codes are not rescaled, so their volt readings change with the range.
                if (((int)(value)) == 0)
                    inverted = 1;
                else
                    inverted = 0;
                if ((Trig->Range) == inverted)
                    Dirty = true;
                if (((int)(value)) != 0)
                    rg = 1;
                else
                    rg = 0;
                Trig->Range = ((byte)(rg));
            }
        }
        public unsafe bool AutoTriggerRearm
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Stored as a 0 or 1 byte, in the same way as OutputPacer.
                bool rr = ((Trig->Rearm) != 0) ? true : false;
                return rr;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if ((Trig->Rearm) != ((value == true) ? 1 : 0))
                    Dirty = true;
                Trig->Rearm = (byte)((value == true) ? 1 : 0);
            }
        }
        public unsafe bool AnalogEdgeSensitive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int edge;
                // Storage is inverted: true is EdgeSense 0 and false is 1.
                if ((Trig->EdgeSense) == 0)
                    edge = 1;
                else
                    edge = 0;
                bool es = (edge) != 0 ? true : false;
                return es;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                int level;
                // With the inverted storage, the stored byte equals the incoming bool's 0 or 1
                // exactly when the field is about to flip, so this equality marks a real change.
                if ((Trig->EdgeSense) == ((value == true) ? 1 : 0))
                    Dirty = true;
                if (value == false)
                    level = 1;
                else
                    level = 0;
                Trig->EdgeSense = ((byte)(level));
            }
        }
        public unsafe bool DigitalTrigMatch
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                int match;
                // True is stored as Sensitivity 0 and false as 1. Unlike TriggerEdge, this setter
                // does not reapply the hysteresis width after changing Sensitivity.
                if ((Trig->Sensitivity) == 0)
                    match = 1;
                else
                    match = 0;
                bool dtm = (match) != 0 ? true : false;
                return dtm;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                int unchanged;
                // With the inverted mapping, inequality of the incoming bool's 0 or 1 and
                // Sensitivity means the stored value stays the same, so Dirty is left alone.
                if (((value == true) ? 1 : 0) != (Trig->Sensitivity))
                    unchanged = 1;
                else
                    unchanged = 0;
                if (unchanged == 0)
                    Dirty = true;
                if (value == true)
                    Trig->Sensitivity = ((int)(0));
                else
                    Trig->Sensitivity = ((int)(1));
            }
        }
        public unsafe bool Dirty
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The flag lives on the configuration item, not on this adapter, so every adapter
                // over the same cfg shares it. The setters in this class only ever set it to true.
                bool l = Module1.IsItemFlagged((LocationItem*)_cfg);
                return l;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Module1.SetDirty((LocationItem*)_cfg, value);
            }
        }
        protected double pacerBase(eDAQPacing units)
        {
            // Multiplier from the stored rate to the display unit, before any period inversion:
            // 1000 for mHz, 0.001 for kHz and msec, 60 for min, 3600 for hr. Hz, s, External and
            // any unlisted value give 1.
            double div = ((double)(1));
            switch (units)
            {
                case eDAQPacing.External:
                    div = ((double)(1));
                    break;
                case eDAQPacing.mHz:
                    div = ((double)(1000));
                    break;
                case eDAQPacing.Hz:
                    div = ((double)(1));
                    break;
                case eDAQPacing.kHz:
                    div = ((double)(0.001));
                    break;
                case eDAQPacing.msec:
                    div = ((double)(0.001));
                    break;
                case eDAQPacing.s:
                    div = ((double)(1));
                    break;
                case eDAQPacing.min:
                    div = ((double)(60));
                    break;
                case eDAQPacing.hr:
                    div = ((double)(3600));
                    break;
            }
            return div;
        }
        protected double durationBase(eDAQDuration units)
        {
            // Seconds per duration unit: 0.001 for msec, 60 for min, 3600 for hr, and 1 otherwise.
            // The length properties handle scans before they ever use this.
            double div = ((double)(1));
            switch (units)
            {
                case eDAQDuration.scans:
                    div = ((double)(1));
                    break;
                case eDAQDuration.msec:
                    div = ((double)(0.001));
                    break;
                case eDAQDuration.s:
                    div = ((double)(1));
                    break;
                case eDAQDuration.min:
                    div = ((double)(60));
                    break;
                case eDAQDuration.hr:
                    div = ((double)(3600));
                    break;
            }
            return div;
        }
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing path releases the holders; a call with false does nothing.
            if (disposing == true)
                ReleaseNative();
        }
        /// <summary>
        /// Dispose of native resources
        /// </summary>
        public void Dispose()
        {
            // Releases the scan and trigger references, then tells the GC that no finalizer pass
            // is needed for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

/*
 * Wraps one counter-input channel of a device configuration for data-bound editing, reading and
 * writing its fields straight in native memory through pointers at fixed byte offsets. CIChannels
 * and Channels build one adapter per counter channel of a configuration, all holding the same
 * configuration pointer and so sharing one dirty flag. Each setter compares the stored value with
 * the new one, marks the configuration dirty on a difference, writes it and usually raises
 * PropertyChanged so bound controls refresh. Changing Mode drops the cached option and index-mode
 * lists and then reassigns TickSize, Option and IndexMode, so the stored values fit the lists of
 * the new mode. Static builders and per-adapter cached BindingLists supply the choices a screen
 * offers for each setting.
 */
namespace galsaren.lgr5300 {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.Serialization.Formatters.Soap;
    
    using galsaren;

    /// <summary>Class for ChannelCI settings.</summary>
    ///
    public partial class CIAdapter : INotifyPropertyChanged, IDisposable {
        /// <summary>
        /// Native configuration block, cast to LocationItem* for the dirty flag and the device
        /// type; every adapter made by CIChannels holds the same pointer.
        /// </summary>
        private unsafe USB1616LGRConfig*     _cfg      = null;
        /// <summary>
        /// Channel index the adapter was built with, running from 0 to count-1 as CIChannels passes
        /// it.
        /// </summary>
        private         int                  _chan;
        /// <summary>
        /// Native counter handle; when it is null most getters return a fallback value and most
        /// setters do nothing. Dispose hands it to release.
        /// </summary>
        private unsafe boost.CounterHandle*  _cij;
        // Data-source items.
        private         BindingList<CounterModeType>   _modes   = null;
        private         BindingList<CounterEdgeType>   _edges   = null;
        private         BindingList<CounterOptionType> _options = null;
        private         BindingList<IndexModeType>     _indexModes = null;

        // Byte offsets into the counter settings.
        private const int EnabledOfs  = 32;
        /// <summary>
        /// Offsets count from the pointer Module1.CounterSettings returns. Enabled, the
        /// debounce-apply flags and FreeRun are read as single bytes, the rest as 32-bit ints.
        /// Debounce time, edge and debounce mode are int arrays indexed by signal: the 12 bytes
        /// from DTimeOfs to EdgeOfs, from EdgeOfs to DModeOfs and from DModeOfs to ModNOfs hold
        /// three ints each, so index 1 at EdgeOfs is byte 72 + 4 = 76.
        /// </summary>
        private const int ModeOfs     = 36;
        private const int OptionOfs   = 40;
        private const int IModeOfs    = 44;
        private const int TickOfs     = 48;
        private const int ModMOfs     = 52;
        private const int DebounceOfs = 56;
        private const int DTimeOfs    = 60;
        private const int EdgeOfs     = 72;
        private const int DModeOfs    = 84;
        private const int ModNOfs     = 96;
        private const int CWidthOfs   = 100;
        private const int DispFmtOfs  = 104;
        private const int FreeRunOfs  = 108;

        /// <summary>PropertyChanged event.</summary>
        ///
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>PropertyChanged event handler.</summary>
        ///
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs value) {
            // With no subscriber attached the event is simply not raised.
            if (PropertyChanged != null)
                PropertyChanged(this, value);
        }

        /// <summary>Method to emit a PropertyChanged event.</summary>
        ///
        /// <param name="info">property change info</param>
        ///
        public void OnPropertyChanged(string info) {
            // Every setter here passes the literal property name, which has to match the property
            // exactly for bound controls to refresh.
            this.OnPropertyChanged(new PropertyChangedEventArgs(info));
        }

        /// <summary>Get counter channels for a device.</summary>
        ///
        /// <param name="cfg"   >device config settings</param>
        ///
        /// <returns>set of CI settings for all channels</returns>
        ///
        public static unsafe CIAdapter[] CIChannels(USB1616LGRConfig* cfg) {
            int ii;
            CIAdapter[] cc = null;
            // The channel count comes from the configuration's counter list; a count of zero gives
            // an empty array.
            int cnt        = (int) Module1.GetElementCount(Module1.GetCichanList(cfg));

            cc = new CIAdapter[cnt];
            // One adapter per index; a count of 2 yields adapters for channels 0 and 1, both on
            // the same cfg.
            for (ii=0; ii<cnt; ++ii)
                cc[ii] = new CIAdapter(cfg, ii);

            return cc;
        }

        /// <summary>Adapter for counter channel i of a configuration.</summary>
        ///
        /// <param name="cfg">device config settings</param>
        /// <param name="i"  >channel index into the configuration's counter list</param>
        ///
        /// <remarks>
        /// The handle is a fresh holder that shares the count of the list's element, so the
        /// channel stays alive while the adapter lives; release drops that reference.
        /// </remarks>
        ///
        public unsafe CIAdapter(USB1616LGRConfig* cfg, int i) {
            _cfg  = cfg;
            _chan = i;
            _cij  = (boost.CounterHandle*) Module1.@new(8u);
            Module1.CounterChannelPtrCopy((boost.ae*) _cij, (boost.ae*) Module1.GetAfAt((global::ChannelListC*) Module1.GetCichanList(cfg), (uint) i));
        }

        /// <summary>Get a list of Counter Channel items.</summary>
        ///
        /// <param name="cfg   ">device config</param>
        ///
        /// <returns>list of channel settings</returns>
        ///
        public static unsafe BindingList<CIAdapter> Channels(USB1616LGRConfig* cfg) {
            BindingList<CIAdapter>  dat = null;
            CIAdapter[]             csca = null;

            dat  = new BindingList<CIAdapter>();
            // Each call builds a fresh set of adapters through CIChannels and copies them into a
            // BindingList a grid can bind to.
            csca = CIAdapter.CIChannels(cfg);
            foreach (CIAdapter cs in csca)
                dat.Add(cs);

            return dat;
        }

        /// <summary>Release the counter handle.</summary>
        ///
        private unsafe void release() {
            // The handle is deleted only when one is present.
            if (_cij != null)
                Module1.DeleteCiChannelHandle((boost.ae*)_cij, 1u);
            _cij = null;
        }

        /// <summary>Address of a byte in the counter settings.</summary>
        ///
        /// <param name="offset">byte offset</param>
        ///
        private unsafe byte* ByteAt(int offset) {
            // All field access goes through this base pointer plus an offset; the arithmetic is
            // done on byte*, so offsets are in bytes even for int fields.
            return (byte*) Module1.GetCiChannel(_cij) + offset;
        }

        /// <summary>Address of an int in the counter settings.</summary>
        ///
        /// <param name="offset">byte offset</param>
        ///
        private unsafe int* IntAt(int offset) {
            // Reinterprets the same address as int*; indexing the result, as the per-signal
            // methods do, steps 4 bytes per index.
            return (int*) ByteAt(offset);
        }
        #region properties

        /// <summary>Dirty flag.</summary>
        ///
        public unsafe Boolean Dirty {
            // The flag sits on the shared configuration, not on the adapter, so setting it from
            // any channel marks the whole configuration changed. The setters in this class only
            // ever set it to true.
            get { return Module1.IsItemFlagged((LocationItem*)this._cfg); }
            set { Module1.SetDirty((LocationItem*)this._cfg, value); }
        }

        /// <summary>USB device type.</summary>
        ///
        public unsafe eDeviceType DeviceType { get {
            // Returns whatever Module1.LocationItemDeviceType yields for the configuration; Modes and
            // AllOptions take this type to decide on the encoder entries.
            return Module1.LocationItemDeviceType((LocationItem*)this._cfg);
        } }

        /// <summary>Channel name, the string at +4 of the counter settings.</summary>
        ///
        public unsafe string Name {
            get { return _cij != null ? ChannelText.Get(ByteAt(4)) : string.Empty; }
            set {
                if (_cij != null) {
                    if (ChannelText.Set(ByteAt(4), value)) Dirty = true;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        /// <summary>Counter channel number.</summary>
        ///
        public int Chan { get { return _chan; } }

        /// <summary> Counter enabled flag.</summary>
        ///
        public unsafe bool Enabled {
            // A non-zero byte means enabled; with no handle the channel reads as disabled.
            get { return _cij != null ? *ByteAt(EnabledOfs) != 0 : false; }
            set {
                if (_cij != null) {
                    // The stored byte is compared with 1 or 0 first, so writing the same state
                    // leaves Dirty alone; any other non-zero byte counts as a change and is
                    // rewritten as 1.
                    if (*ByteAt(EnabledOfs) != (value ? 1 : 0)) Dirty = true;
                    *ByteAt(EnabledOfs) = (byte) (value ? 1 : 0);
                }
            }
        }

        /// <summary> Reset at startup flag.</summary>
        ///
        public bool ResetOnStart {
            // Pure inverse of FreeRun with no storage of its own: FreeRun true reads as false
            // here, and setting true writes FreeRun false.
            get { return (FreeRun ? 0 : 1)!=0; }
            set { FreeRun = (value ? (byte)0 : (byte)1)!=0; }
        }

        /// <summary> Free-run flag (opposite of reset at startup).</summary>
        ///
        public unsafe bool FreeRun {
            // With no handle this reads false, so ResetOnStart then reads true.
            get { return _cij != null ? *ByteAt(FreeRunOfs) != 0 : false; }
            set {
                if (_cij != null) {
                    if (*ByteAt(FreeRunOfs) != (value ? 1 : 0)) Dirty = true;
                    *ByteAt(FreeRunOfs) = (byte) (value ? 1 : 0);
                }
            }
        }

        /// <summary>Counter mode code.</summary>
        ///
        public unsafe eCIMode Mode { get {
            // Counter is the fallback when Module1.CounterHandleGet gives null; otherwise the
            // stored int is cast to eCIMode as is.
            eCIMode cim = eCIMode.Counter;
            if (Module1.GetCiChannel(_cij) != null) cim = (eCIMode) (*IntAt(ModeOfs));
            return cim;
          }
          set {
            // No handle means nothing is written and none of the follow-up adjustments run.
            if (Module1.CounterHandleIsEmpty(_cij))
              return;
            // Everything below runs only on a real change, so assigning the current mode neither
            // dirties the configuration nor touches tick size, option or index mode.
            if (*IntAt(ModeOfs) != (int) value) {
                // The previous mode is kept so that switching between Counter and Up/Down Counter
                // keeps the option, since both modes use the same Totalize / Clear On Read list.
                eCIMode pcim = (eCIMode) (*IntAt(ModeOfs));

                if (*IntAt(ModeOfs) != (int) value) Dirty = true;
                *IntAt(ModeOfs) = (int) value;
                // The caches must be dropped before anything calls Options or IndexModes: the
                // Option and IndexMode setters below validate against those lists, and lists left
                // from the old mode would accept or reject the wrong codes.
                this._indexModes = null;
                this._options    = null;
                this.OnPropertyChanged("Mode");
                // Self-assignment raises the TickSize notification. Outside the counting modes it
                // also writes back the code the getter produced, so a stored value that matches no
                // tick case becomes the 20 ns code; in Counter, Encoder and Up/Down it only raises
                // the event.
                this.TickSize = this.TickSize;
                // Each case forces option and index mode into what the new mode allows. Example:
                // Counter to Encoder stores option 1X and turns a Decrement index mode, absent
                // from the encoder list, into No-Op; Encoder to Counter stores Totalize and turns
                // Clear into No-Op.
                switch(value) {
                    case eCIMode.Counter:
                        if (pcim != eCIMode.UpDownCounter) Option = CounterOptionCode.Totalize;
                        if (IndexMode == IndexModeCode.ClearOnIndex) IndexMode = IndexModeCode.NoOp;
                        break;
                    case eCIMode.Period:
                        Option = CounterOptionCode._X1;
                        if (IndexMode != IndexModeCode.GateOnIndex) IndexMode = IndexModeCode.NoOp;
                        break;
                    case eCIMode.PulseWidth:
                        // Self-assignment here only raises the Option notification, because in
                        // Pulse-Width and Timing the getter returns null and the setter returns
                        // early.
                        Option = Option;
                        if (IndexMode != IndexModeCode.GateOnIndex) IndexMode = IndexModeCode.NoOp;
                        break;
                    case eCIMode.Timing:
                        Option = Option;
                        // The Timing index list holds only No-Op, so No-Op is always stored.
                        IndexMode = IndexModeCode.NoOp;
                        break;
                    case eCIMode.Encoder:
                        Option = CounterOptionCode._1X;
                        if (IndexMode == IndexModeCode.DecrementOnIndex) IndexMode = IndexModeCode.NoOp;
                        break;
                    case eCIMode.UpDownCounter:
                        // Coming from Counter the shared option is kept; coming from any other
                        // mode it resets to Totalize.
                        if (pcim != eCIMode.Counter) Option = CounterOptionCode.Totalize;
                        if (IndexMode != IndexModeCode.GateOnIndex) IndexMode = IndexModeCode.NoOp;
                        break;
                }
            }
          }
        }

        /// <summary>Generate a set of modes for this device type.</summary>
        ///
        /// <param name="dt">device type</param>
        ///
        /// <returns>list of counter modes</returns>
        ///
        public BindingList<CounterModeType> Modes(eDeviceType dt) {
            // The list is built once and cached, so the dt passed on later calls has no effect;
            // Encoder is left out for eDeviceType.LGR_5325.
            if (_modes != null) return _modes;
            _modes = new BindingList<CounterModeType>();
            _modes.Add(new CounterModeType(eCIMode.Counter,        "Counter"));
            _modes.Add(new CounterModeType(eCIMode.UpDownCounter,  "Up/Down Counter"));
            if (dt != eDeviceType.LGR_5325) {
                _modes.Add(new CounterModeType(eCIMode.Encoder,    "Encoder"));
            }
            _modes.Add(new CounterModeType(eCIMode.Period,     "Period"));
            _modes.Add(new CounterModeType(eCIMode.PulseWidth, "Pulse-Width"));
            _modes.Add(new CounterModeType(eCIMode.Timing,     "Timing"));
            return _modes;
        }

        /// <summary>Get a list of all counter options.</summary>
        ///
        /// <returns>list</returns>
        ///
        public static BindingList<CounterOptionType> AllOptions(eDeviceType dt) {
            BindingList<CounterOptionType> dat = null;

            // Lists every option whatever the mode, in counter, encoder, period order, without the
            // encoder multipliers for LGR_5325. Unlike Options, a new list is built on every call.
            dat  = new BindingList<CounterOptionType>();
            dat.Add(new CounterOptionType(CounterOptionCode.Totalize, "Totalize"));
            dat.Add(new CounterOptionType(CounterOptionCode.AutoReset, "Clear On Read"));
            if (dt != eDeviceType.LGR_5325) {
                dat.Add(new CounterOptionType(CounterOptionCode._1X, "1X"));
                dat.Add(new CounterOptionType(CounterOptionCode._2X, "2X"));
                dat.Add(new CounterOptionType(CounterOptionCode._4X, "4X"));
            }
            dat.Add(new CounterOptionType(CounterOptionCode._X1, "1 Period"));
            dat.Add(new CounterOptionType(CounterOptionCode._X10, "10 Periods"));
            dat.Add(new CounterOptionType(CounterOptionCode._X100, "100 Periods"));
            dat.Add(new CounterOptionType(CounterOptionCode._X1000, "1000 Periods"));

            return dat;
        }

        /// <summary>Get a list of counter options.</summary>
        ///
        /// <returns>list</returns>
        ///
        public static BindingList<CounterOptionType> CounterOptions() {
            BindingList<CounterOptionType> dat = null;

            dat  = new BindingList<CounterOptionType>();
            // Used for both Counter and Up/Down Counter modes.
            dat.Add(new CounterOptionType(CounterOptionCode.Totalize, "Totalize"));
            dat.Add(new CounterOptionType(CounterOptionCode.AutoReset, "Clear On Read"));

            return dat;
        }

        /// <summary>Get a list of encoder options.</summary>
        ///
        /// <returns>list</returns>
        ///
        public static BindingList<CounterOptionType> EncoderOptions() {
            BindingList<CounterOptionType> dat = null;

            dat  = new BindingList<CounterOptionType>();
            dat.Add(new CounterOptionType(CounterOptionCode._1X, "1X"));
            dat.Add(new CounterOptionType(CounterOptionCode._2X, "2X"));
            dat.Add(new CounterOptionType(CounterOptionCode._4X, "4X"));

            return dat;
        }

        /// <summary>Get a list of period options.</summary>
        ///
        /// <returns>list</returns>
        ///
        public static BindingList<CounterOptionType> PeriodOptions() {
            BindingList<CounterOptionType> dat = null;

            dat  = new BindingList<CounterOptionType>();
            dat.Add(new CounterOptionType(CounterOptionCode._X1, "1 Period"));
            dat.Add(new CounterOptionType(CounterOptionCode._X10, "10 Periods"));
            dat.Add(new CounterOptionType(CounterOptionCode._X100, "100 Periods"));
            dat.Add(new CounterOptionType(CounterOptionCode._X1000, "1000 Periods"));

            return dat;
        }

        /// <summary>Get other (no) options.</summary>
        ///
        /// <returns>list</returns>
        ///
        public static BindingList<CounterOptionType> OtherOptions() {
            BindingList<CounterOptionType> dat = null;

            dat  = new BindingList<CounterOptionType>();
            // A single item with a null code and empty text gives a combo box one blank entry for
            // modes that have no option.
            dat.Add(new CounterOptionType(null, String.Empty));

            return dat;
        }

        /// <summary>Generate a set of options for this mode.</summary>
        ///
        /// <returns>list appropriate for the current mode</returns>
        ///
        public BindingList<CounterOptionType> Options() {
            // Cached until the Mode setter clears it; the first call after a mode change picks the
            // list for the new mode, with Pulse-Width and Timing falling to the blank list.
            if (_options != null) return _options;
            switch(Mode) {
                case eCIMode.Counter:
                case eCIMode.UpDownCounter:
                    _options = CIAdapter.CounterOptions();
                    break;
                case eCIMode.Encoder:
                    _options = CIAdapter.EncoderOptions();
                    break;
                case eCIMode.Period:
                    _options = CIAdapter.PeriodOptions();
                    break;
                default:
                    _options = CIAdapter.OtherOptions();
                    break;
            }
            return _options;
        }

        /// <summary>Counter option code.</summary>
        ///
        public unsafe CounterOptionCode Option {
            get {
              CounterOptionCode coc = null;
              coc = null;
              // With no handle, or in Pulse-Width and Timing, there is no option and null is
              // returned.
              if (_cij == null) return null;
              switch(Mode) {
                case eCIMode.PulseWidth:
                case eCIMode.Timing:
                  return null;
              }
              // Stored eCCOption values map to option codes; any value not listed reads as
              // Totalize.
              switch((eCCOption) (*IntAt(OptionOfs))) {
                case eCCOption.X1:
                  coc = CounterOptionCode._X1;
                  break;
                case eCCOption.AutoReset:
                  coc = CounterOptionCode.AutoReset;
                  break;
                case eCCOption._1X:
                  coc = CounterOptionCode._1X;
                  break;
                case eCCOption._2X:
                  coc = CounterOptionCode._2X;
                  break;
                case eCCOption._4X:
                  coc = CounterOptionCode._4X;
                  break;
                case eCCOption.X10:
                  coc = CounterOptionCode._X10;
                  break;
                case eCCOption.X100:
                  coc = CounterOptionCode._X100;
                  break;
                case eCCOption.X1000:
                  coc = CounterOptionCode._X1000;
                  break;
                default:
                  coc = CounterOptionCode.Totalize;
                  break;
              }
              return coc;
            }
            set {
                if (_cij == null) return;
                switch(Mode) {
                    case eCIMode.PulseWidth:
                    case eCIMode.Timing:
                        // The write is skipped in these modes but the notification is still
                        // raised, so bound controls reload the blank option.
                        OnPropertyChanged("Option");
                        return;
                }
                if (value != null) {
                    // The value is stored and announced only when its code appears in Options()
                    // for the current mode; in Period mode a 4X code matches nothing, so nothing
                    // is written and no event is raised. A null value is ignored.
                    if (*IntAt(OptionOfs) != (int) value.Value) Dirty = true;
                    foreach(CounterOptionType sto in this.Options()) {
                        if (sto.Code.Value == value.Value) {
                            *IntAt(OptionOfs) = (int) value.Value;
                            OnPropertyChanged("Option");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Generate a set of items for TickSizeCode.</summary>
        ///
        public static BindingList<TickSizeType> TickSizes() {
            BindingList<TickSizeType> dat = null;

            // The four tick sizes offered outside the counting modes, shortest first.
            dat  = new BindingList<TickSizeType>();
            dat.Add(new TickSizeType(TickSizeCode._20ns, "20 nsec"));
            dat.Add(new TickSizeType(TickSizeCode._200ns, "200 nsec"));
            dat.Add(new TickSizeType(TickSizeCode._2000ns, "2 µsec"));
            dat.Add(new TickSizeType(TickSizeCode._20us, "20 µsec"));

            return dat;
        }

        /// <summary>Get current list of TickSizes.</summary>
        ///
        /// <returns>list with only a null item in counting and encoder modes</returns>
        ///
        public BindingList<TickSizeType> MyTickSizes() {
            BindingList<TickSizeType> dat = null;

            // Not cached, a new list per call; the counting modes get one blank entry because
            // TickSize reads null there.
            switch(Mode) {
                case eCIMode.Counter:
                case eCIMode.Encoder:
                case eCIMode.UpDownCounter:
                    dat = new BindingList<TickSizeType>();
                    dat.Add(new TickSizeType(null, String.Empty));
                    break;
                default:
                    dat = CIAdapter.TickSizes();
                    break;
            }

            return dat;
        }

        /// <summary>TickSizeCode.</summary>
        ///
        public unsafe TickSizeCode TickSize {
            get {
              TickSizeCode tsc = null;
              tsc = null;
              // No handle or a counting mode yields null.
              if (_cij == null) return null;
              switch(Mode) {
                case eCIMode.Counter:
                case eCIMode.Encoder:
                case eCIMode.UpDownCounter:
                  return null;
              }
              // Three specific stored values select the longer tick sizes; any other value, 0
              // included, reads as the 20 ns code.
              switch(*IntAt(TickOfs)) {
                case 16386:
                  tsc = TickSizeCode._200ns;
                  break;
                case 32770:
                  tsc = TickSizeCode._2000ns;
                  break;
                case 49154:
                  tsc = TickSizeCode._20us;
                  break;
 
                default:
                  tsc = TickSizeCode._20ns;
                  break;
              }
              return tsc;
            }
            set {
                if (_cij == null) return;
                // The event is raised before the mode check, so the self-assignment in the Mode
                // setter refreshes bindings even in counting modes where nothing is written.
                this.OnPropertyChanged("TickSize");
                switch(Mode) {
                    case eCIMode.Counter:
                    case eCIMode.Encoder:
                    case eCIMode.UpDownCounter:
                        return;
                }
                if (value != null) {
                    // The code's Value is written as is, without a lookup in TickSizes; a null
                    // value leaves the stored int alone.
                    if (*IntAt(TickOfs) != (int) value.Value) Dirty = true;
                    *IntAt(TickOfs) = (int) value.Value;
                }
            }
        }

        /// <summary>Generate a set of items for IndexModeCode.</summary>
        ///
        public static BindingList<IndexModeType> AllIndexModes() {
            BindingList<IndexModeType> dat = null;

            // Every index mode, whatever the current mode; a new list is built per call.
            dat  = new BindingList<IndexModeType>();
            dat.Add(new IndexModeType(IndexModeCode.NoOp, "No-Op"));
            dat.Add(new IndexModeType(IndexModeCode.ClearOnIndex, "Clear"));
            dat.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
            dat.Add(new IndexModeType(IndexModeCode.LatchOnIndex, "Latch"));
            dat.Add(new IndexModeType(IndexModeCode.DecrementOnIndex, "Decrement"));

            return dat;
        }

        /// <summary>Generate a set of items depending on the current mode.</summary>
        ///
        /// <returns>list in context</returns>
        ///
        public BindingList<IndexModeType> IndexModes() {
            // Null and empty both mean rebuild; the Mode setter sets the field to null so the next
            // call lists the modes valid for the new mode.
            if (_indexModes == null) this._indexModes = new BindingList<IndexModeType>();
            if (_indexModes.Count > 0) return _indexModes;
            // No-Op is valid in every mode and always comes first; Timing adds nothing, only
            // Encoder offers Clear, and only Counter offers Decrement.
            _indexModes.Add(new IndexModeType(IndexModeCode.NoOp, "No-Op"));
            switch(Mode) {
                case eCIMode.Counter:
                    _indexModes.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
                    _indexModes.Add(new IndexModeType(IndexModeCode.LatchOnIndex, "Latch"));
                    _indexModes.Add(new IndexModeType(IndexModeCode.DecrementOnIndex, "Decrement"));
                    break;
                case eCIMode.Period:
                case eCIMode.PulseWidth:
                    _indexModes.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
                    break;
                case eCIMode.Timing:
                    break;
                case eCIMode.Encoder:
                    _indexModes.Add(new IndexModeType(IndexModeCode.ClearOnIndex, "Clear"));
                    _indexModes.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
                    _indexModes.Add(new IndexModeType(IndexModeCode.LatchOnIndex, "Latch"));
                    break;
                case eCIMode.UpDownCounter:
                    _indexModes.Add(new IndexModeType(IndexModeCode.GateOnIndex, "Gate"));
                    break;
            }
            return _indexModes;
        }

        /// <summary>Counter IndexModeCode.</summary>
        ///
        public unsafe IndexModeCode IndexMode {
            get {
              IndexModeCode imc = null;
              imc = IndexModeCode.NoOp;
              // Without a handle, or for a stored value matching no eIMode case, the mode reads as
              // No-Op.
              if (_cij == null) return imc;
              switch((eIMode) (*IntAt(IModeOfs))) {
                case eIMode.None:
                  imc = IndexModeCode.NoOp;
                  break;
                case eIMode.ClearCounter:
                  imc = IndexModeCode.ClearOnIndex;
                  break;
                case eIMode.GateCounter:
                  imc = IndexModeCode.GateOnIndex;
                  break;
                case eIMode.LatchCounter:
                  imc = IndexModeCode.LatchOnIndex;
                  break;
                case eIMode.DecrementCounter:
                  imc = IndexModeCode.DecrementOnIndex;
                  break;
              }
              return imc;
            }
            set {
                if (_cij == null) return;
                if (value != null) {
                    if (*IntAt(IModeOfs) != (int) value.Value) Dirty = true;
                    // Same check as Option: the code is stored and announced only when
                    // IndexModes() for the current mode contains it, so Clear in Counter mode is
                    // not written.
                    foreach(IndexModeType imt in this.IndexModes()) {
                        if (imt.Code.Value == value.Value) {
                            *IntAt(IModeOfs) = (int) value.Value;
                            OnPropertyChanged("IndexMode");
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>Indexsignal debounce edge.</summary>
        ///
        /// <param name="idx" >which counter signal</param>
        /// <param name="edge">debounce edge</param>
        ///
        public unsafe void DebounceEdge(eCounterSignal idx, eDebounceEdge edge) {
            // The edge for a signal is the int at EdgeOfs + 4 * idx; idx must be an eCounterSignal
            // whose value indexes that per-signal array.
            if (Module1.GetCiChannel(_cij) != null) {
                if (IntAt(EdgeOfs)[((int) idx)] != (int) edge) Dirty = true;
                IntAt(EdgeOfs)[((int) idx)] = (int) edge;
            }
        }
        
        /// <summary>Indexsignal debounce edge.</summary>
        ///
        /// <param name="idx">which counter signal</param>
        ///
        public unsafe eDebounceEdge DebounceEdge(eCounterSignal idx) {
            // Rising is reported when there is no handle.
            eDebounceEdge de = eDebounceEdge.Rising;
            if (Module1.GetCiChannel(_cij) != null)
                de = (eDebounceEdge) IntAt(EdgeOfs)[((int) idx)];
            return de;
        }

        /// <summary>Counter width in 16- or 32-bits.</summary>
        ///
        public unsafe uint CounterWidth { get {
            // 1 stands for 16-bit and 2 for 32-bit, matching CounterWidths; with no handle 2 is
            // reported.
            return _cij != null ? (uint) (*IntAt(CWidthOfs)) : 2;
          }
          set {
            if (_cij != null) {
                if (*IntAt(CWidthOfs) != (int) value) Dirty = true;
                // Any value other than 1 is stored as 2. The width is written before ModuloN is
                // assigned, so the ModuloN setter sees the new width. Narrowing clamps the
                // modulus: a stored 100000 becomes 65535 (0xffff), and a stored uint.MaxValue,
                // held as -1, reads above 0xffff through the uint cast and is clamped too.
                if (value == 1) {
                  *IntAt(CWidthOfs) = 1;
                  if ((uint) (*IntAt(ModNOfs)) > 0xffff) ModuloN = 0xffff;
                } else {
                  *IntAt(CWidthOfs) = 2;
                  // Widening turns exactly 0xffff into uint.MaxValue, so a modulus left at the
                  // 16-bit maximum follows to the 32-bit maximum (65535 becomes 4294967295); other
                  // values are kept.
                  if (*IntAt(ModNOfs) == 0xffff) ModuloN = uint.MaxValue;
                }
                this.OnPropertyChanged("CounterWidth");
            }
          }
        }

        /// <summary>Generate a set of items (two) for counter-width.</summary>
        ///
        public static BindingList<CounterWidthType> CounterWidths() {
            BindingList<CounterWidthType> dat = null;

            dat = new BindingList<CounterWidthType>();
            // Codes 1 and 2 are the values CounterWidth stores and reads back.
            dat.Add(new CounterWidthType(1, "16-bit"));
            dat.Add(new CounterWidthType(2, "32-bit"));

            return dat;
        }

        /// <summary>Counter modulo value.</summary>
        ///
        public unsafe uint ModuloN { get {
            // The stored int is read as uint, so -1 comes back as uint.MaxValue; with no handle
            // uint.MaxValue is reported.
            return _cij != null ? (uint) (*IntAt(ModNOfs)) : uint.MaxValue;
          }
          set {
            if (_cij != null) {
                if (*IntAt(ModNOfs) != (int) value) Dirty = true;
                // A stored width below 2 means 16-bit, so values above 0xffff are cut to 0xffff
                // before storing; 70000 is stored as 65535.
                if (*IntAt(CWidthOfs) < 2) {
                  if (value > 0xffff) value = 0xffff;
                }
                *IntAt(ModNOfs) = (int) value;
                OnPropertyChanged("ModuloN");
            }
          }
        }

        /// <summary>Counter modulo mode.</summary>
        ///
        public unsafe eModuloMode ModuloMode { get {
            // Rollover is reported when there is no handle.
            eModuloMode m = eModuloMode.Rollover;
            if (Module1.GetCiChannel(_cij) != null) m = (eModuloMode) (*IntAt(ModMOfs));
            return m;
          }
          set {
            if (Module1.GetCiChannel(_cij) != null) {
                if (*IntAt(ModMOfs) != (int) value) Dirty = true;
                *IntAt(ModMOfs) = (int) value;
                OnPropertyChanged("ModuloMode");
            }
          }
        }

        /// <summary>Generate a set of items for ModuloModeType.</summary>
        ///
        public static BindingList<ModuloModeType> ModuloModes() {
            BindingList<ModuloModeType> dat = null;

            dat = new BindingList<ModuloModeType>();
            dat.Add(new ModuloModeType(eModuloMode.Rollover, "Rollover"));
            dat.Add(new ModuloModeType(eModuloMode.NoRecycle, "No-Recycle"));
            dat.Add(new ModuloModeType(eModuloMode.RangeLimit, "Range-Limit"));

            return dat;
        }

        /// <summary>Enable the specified debounce inputs.</summary>
        ///
        /// <param name="idx  ">which debounce input</param>
        /// <param name="apply">TRUE to apply the debounce</param> 
        ///
        public unsafe void DebounceApply(eCounterSignal idx, bool apply) {
            if (_cij != null) {
                // One byte per signal at DebounceOfs + idx, written as 1 or 0; the compare against
                // 1 or 0 keeps Dirty unchanged when the state is the same.
                if (ByteAt(DebounceOfs)[((int) idx)] != (apply ? 1 : 0)) Dirty = true;
                ByteAt(DebounceOfs)[((int) idx)] = (byte) (apply ? 1 : 0);
            }
        }
        
        /// <summary>Check debounce setting for some index.</summary>
        ///
        /// <param name="idx">index of signal</param>
        ///
        /// <returns>TRUE if apply debounce set</returns>
        ///
        public unsafe bool DebounceApply(eCounterSignal idx) {
            // Any non-zero byte counts as applied; with no handle it reads as not applied.
            return _cij != null ? ByteAt(DebounceOfs)[((int) idx)]!=0 : false;
        }

        /// <summary>Indexsignal debounce mode.</summary>
        ///
        /// <param name="idx" >which counter signal</param>
        /// <param name="mode">debounce mode</param>
        ///
        public unsafe void DebounceMode(eCounterSignal idx, eDebounceMode mode) {
            // The mode for a signal is the int at DModeOfs + 4 * idx, storing the enum value
            // directly.
            if (Module1.GetCiChannel(_cij) != null) {
                if (IntAt(DModeOfs)[((int) idx)] != (int) mode) Dirty = true;
                IntAt(DModeOfs)[((int) idx)] = (int) mode;
            }
        }
        
        /// <summary>Indexsignal debounce mode.</summary>
        ///
        /// <param name="idx">which counter signal</param>
        ///
        public unsafe eDebounceMode DebounceMode(eCounterSignal idx) {
            // After-Stable is reported when there is no handle.
            eDebounceMode dm = eDebounceMode.AfterStable;
            if (Module1.GetCiChannel(_cij) != null)
                dm = (eDebounceMode) IntAt(DModeOfs)[((int) idx)];
            return dm;
        }

        /// <summary>Generate a set of items for DebounceModeType.</summary>
        ///
        /// <returns>items</returns>
        ///
        public static BindingList<DebounceModeType> DebounceModes() {
            BindingList<DebounceModeType> dat = null;

            dat = new BindingList<DebounceModeType>();
            dat.Add(new DebounceModeType(eDebounceMode.AfterStable, "After-Stable"));
            dat.Add(new DebounceModeType(eDebounceMode.BeforeStable, "Before-Stable"));

            return dat;
        }

        /// <summary>Up/Down Index edges.</summary>
        ///
        /// <returns>items</returns>
        ///
        public BindingList<CounterEdgeType> Edges() {
            // Cached per adapter; the content is the same as DebounceEdges, with Falling first.
            if (_edges != null) return _edges;
            _edges = CIAdapter.DebounceEdges();
            return _edges;
        }

        /// <summary>Generate a set of items for DebounceEdgeType.</summary>
        ///
        public static BindingList<CounterEdgeType> DebounceEdges() {
            BindingList<CounterEdgeType> dat = null;

            dat = new BindingList<CounterEdgeType>();
            dat.Add(new CounterEdgeType(eDebounceEdge.Falling, "Falling"));
            dat.Add(new CounterEdgeType(eDebounceEdge.Rising, "Rising"));

            return dat;
        }

        /// <summary>Indexsignal debounce time.</summary>
        ///
        /// <param name="idx">which counter signal</param>
        /// <param name="tm" >debounce time</param>
        ///
        public unsafe void DebounceTime(eCounterSignal idx, eDebounceTime tm) {
            // The debounce time for a signal is the int at DTimeOfs + 4 * idx; the enum value is
            // stored directly.
            if (Module1.GetCiChannel(_cij) != null) {
                if (IntAt(DTimeOfs)[((int) idx)] != (int) tm) Dirty = true;
                IntAt(DTimeOfs)[((int) idx)] = (int) tm;
            }
        }
        
        /// <summary>Indexsignal debounce time.</summary>
        ///
        /// <param name="idx">which counter signal</param>
        ///
        public unsafe eDebounceTime DebounceTime(eCounterSignal idx) {
            // 0.5 µsec is reported when there is no handle.
            eDebounceTime dt = eDebounceTime._500ns;
            if (Module1.GetCiChannel(_cij) != null)
                dt = (eDebounceTime) IntAt(DTimeOfs)[((int) idx)];
            return dt;
        }

        /// <summary>Generate a set of items for DebounceTimeType.</summary>
        ///
        public static BindingList<DebounceTimeType> DebounceTimes() {
            BindingList<DebounceTimeType> dat = null;

            // Sixteen debounce times in ascending order, from 0.5 µsec to 25.5 msec.
            dat = new BindingList<DebounceTimeType>();
            dat.Add(new DebounceTimeType(eDebounceTime._500ns, "0.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._1500ns, "1.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._3500ns, "3.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._7500ns, "7.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._15500ns, "15.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._31500ns, "31.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._63500ns, "63.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._100us, "100 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._127500ns, "127.5 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._300us, "300 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._700us, "700 µsec"));
            dat.Add(new DebounceTimeType(eDebounceTime._1500us, "1.5 msec"));
            dat.Add(new DebounceTimeType(eDebounceTime._3100us, "3.1 msec"));
            dat.Add(new DebounceTimeType(eDebounceTime._6300us, "6.3 msec"));
            dat.Add(new DebounceTimeType(eDebounceTime._12700us, "12.7 msec"));
            dat.Add(new DebounceTimeType(eDebounceTime._25500us, "25.5 msec"));

            return dat;
        }

        /// <summary>Number format.</summary>
        ///
        public unsafe eDIFormat Format { get {
            // Hexadecimal is reported when there is no handle.
            return Module1.GetCiChannel(_cij) != null ? (eDIFormat) (*IntAt(DispFmtOfs)) : eDIFormat.Hexadecimal;
          }
          set {
            if (Module1.GetCiChannel(_cij) != null) {
                if (*IntAt(DispFmtOfs) != (int) value) Dirty = true;
                *IntAt(DispFmtOfs) = (int) value;
                this.OnPropertyChanged("Format");
                // ModuloN is announced as well, so controls bound to it read it again after a
                // format change.
                this.OnPropertyChanged("ModuloN");
            }
          }
        }
  
        /// <summary>Get display formatting list.</summary>
        ///
        /// <returns>list of formats</returns>
        ///
        public static BindingList<eDIFormat> Formats() {
            BindingList<eDIFormat> dat = null;

            // The enum values themselves are the items, Decimal first, with no display-text
            // wrapper.
            dat = new BindingList<eDIFormat>();
            dat.Add(eDIFormat.Decimal);
            dat.Add(eDIFormat.Hexadecimal);

            return dat;
        }
        #endregion
        #region IDisposable Members

        /// <summary>Finalization per Dispose pattern.</summary>
        ///
        protected virtual void Dispose(bool disposing) {
            // Only the explicit Dispose path releases the handle; Dispose(false) does nothing
            // here.
            if (disposing)
                release();
        }

        /// <summary>Disposer per Dispose pattern.</summary>
        ///
        public void Dispose() {
            this.Dispose(true);
            // Follows the standard Dispose pattern by suppressing finalization once the handle has
            // been released.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}

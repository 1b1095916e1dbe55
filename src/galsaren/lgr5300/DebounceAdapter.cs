/*
 * Presents the debounce settings of one counter signal as a bindable row by forwarding every get
 * and set to a shared CIAdapter, keyed by the eCounterSignal the row was built with. DebounceList
 * creates three rows for each counter, so three adapters point at one CIAdapter and share its
 * Chan. Each setter writes through to the CIAdapter first and then raises PropertyChanged on its
 * own row only. A change made straight on the CIAdapter, or through another row, therefore raises
 * no event on this row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace galsaren.lgr5300
{
    /// <summary>
    /// The DebounceAdapter class provides a DataBindable version of the debounce configuration
    /// of one counter signal.  It holds a reference to a CIAdapter object and the signal it
    /// configures, and forwards every setting to the CIAdapter.
    /// 
    /// This object doesn't inherit the BindingObject as it doesn't assume ownership of
    /// the CIAdapter but proxys it.  The CIAdapter however is directly accessible as a public
    /// property for objects that wish finer control or direct access to it.
    /// </summary>
    class DebounceAdapter : INotifyPropertyChanged
    {
        /// <summary>Owns the counter adapter</summary>
        CIAdapter _cia;
        /// <summary>Owns the signalName</summary>
        String _signalName;
        /// <summary>Owns the phase(DebounceAdapter)(enum: N/A)(readonly) value</summary>
        eCounterSignal _phase;

        /// <summary>PropertyChanged event for interface System.ComponentModel.INotifyPropertyChanged</summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises the PropertyChanged event. </summary>
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The handler list is copied to a local variable so that it cannot become null between
            // the check and the call.
            PropertyChangedEventHandler temp = null;
            temp = PropertyChanged;
            if (temp != null)
            {
                temp(value0, value1);
            }
        }// end of method

        public void OnPropertyChanged(String info)
        {
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }// end of method

        /// <summary>
        /// The DebounceList build a binding list of DebounceAdapter's for all
        /// signals of each CIAdapter passed.
        /// </summary>
        /// <param name="ciList">The counter configuration list.</param>
        /// <param name="dt">The device type.</param>
        /// <returns>The DebounceList.</returns>
        unsafe public static BindingList<DebounceAdapter> DebounceList(BindingList<CIAdapter> ciList, eDeviceType dt)
        {
            // These are display labels only; the signal each row configures comes from the
            // eCounterSignal passed beside the label.
            String[] signalNames = { "Phase A", "Phase B", "Index" };
            String[] sigNamesLgr5325 = { "Counter", "Up/Down", "Gate" };
            BindingList<DebounceAdapter> result = null;

            result = new BindingList<DebounceAdapter>();
            // The LGR_5325 gets its own labels, and every other device type uses the phase and
            // index names.
            String[] names = (dt == eDeviceType.LGR_5325) ? sigNamesLgr5325 : signalNames;
            
            // Rows are added in counter order, three per counter: two counters give six rows, A, B
            // and Z for the first and then for the second. An empty ciList gives an empty list.
            foreach (CIAdapter cia in ciList)
            {
                result.Add(new DebounceAdapter(cia, eCounterSignal.A_Phase, names[0]));
                result.Add(new DebounceAdapter(cia, eCounterSignal.B_Phase, names[1]));
                result.Add(new DebounceAdapter(cia, eCounterSignal.Z_Index, names[2]));
            }
            return result;
        }// end of method

        /// <summary>
        /// The CIAdapter reference is kept as given, so every setting read or written goes to that
        /// shared counter object.
        /// </summary>
        unsafe public DebounceAdapter(CIAdapter cia, eCounterSignal phase, String sigName)
        {
            _cia = cia;
            _signalName = sigName;
            _phase = phase;
        }// end of method 

        /// <summary>
        /// Returns the CIAdapter associated with this DebounceAdapter.
        /// </summary>
        public CIAdapter Counter
        {
            get { return _cia; }
        }// end of method

        /// <summary>
        /// The counter channel number of this counter.
        /// </summary>
        public int Chan
        {
            // All three signal rows of one counter report the same channel number.
            get{  return _cia.Chan; }
        }// end of property

        /// <summary>
        /// Short name of the "signal" we're configuring.  By counter signal,
        /// we are referring to physical portions of the L/F.  In the case of 5300 the options
        /// are the A and B phases and the index.  In the case of the 5325, the
        /// options are Counter, Up/Down, and Gate.
        /// </summary>
        public String Signal
        {
            get{ return _signalName; }
        }// end of property

        public eDebounceEdge Edge
        {
            get{ return _cia.DebounceEdge(_phase); }
            set { _cia.DebounceEdge(_phase, value); OnPropertyChanged("Edge"); }
        }// end of property

        public Boolean Apply
        {
            // The value is read back from the CIAdapter for this row's signal on every get, so it
            // reflects writes made through other paths.
            get{ return _cia.DebounceApply(_phase); }
            set
            {
                // If it's an old style device, ignore the setting and always
                // repond true.
                if (_cia.DeviceType == eDeviceType.LGR_5325)
                    value = true;
                // On the LGR_5325 an attempt to clear Apply still stores true, and the
                // notification that follows lets a bound checkbox read back true.
                _cia.DebounceApply(_phase, value); OnPropertyChanged("Apply");
            }
        }// end of property

        public eDebounceMode Mode
        {
            get {return _cia.DebounceMode(_phase); }
            // Mode, like Edge and DebounceTime, is stored per signal in the CIAdapter, so the
            // three rows of a counter can hold different values.
            set { _cia.DebounceMode(_phase, value); OnPropertyChanged("Mode"); }
        }// end of property

        public eDebounceTime DebounceTime
        {
            get{return _cia.DebounceTime(_phase); }
            set { _cia.DebounceTime(_phase, value); OnPropertyChanged("DebounceTime"); }
        }// end of property
    }
}

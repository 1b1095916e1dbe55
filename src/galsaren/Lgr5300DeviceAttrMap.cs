/*
 * Wraps device setting enums (counter option, index mode, debounce time, counter mode, edge,
 * modulo mode and debounce mode) in small classes. CounterOptionCode and IndexModeCode each hold
 * one enum value, compare and hash by that value, and hand out fresh instances through static
 * properties. The remaining classes pair a code or an enum value with a text label. No state is
 * shared between instances, and no call order is required.
 */
using System;


namespace galsaren
{
namespace lgr5300 
{

    //--- Lgr5300CounterOptionCode ---
    public class CounterOptionCode
    {
        /// <summary>
        /// The only state of the instance; Equals and GetHashCode both read it. There is no setter,
        /// so the value is fixed once the constructor runs.
        /// </summary>
        private eCounterOption _co;

        /// <summary>
        /// Any eCounterOption value is accepted unchecked, including values cast from integers that
        /// no named member covers.
        /// </summary>
        public CounterOptionCode(eCounterOption co)
        {
            _co = co;
        }


        /// <summary>
        /// Each static property builds a new object on every read, so two reads are distinct
        /// references. Since == is not overloaded here, CounterOptionCode.Totalize ==
        /// CounterOptionCode.Totalize is false, while Equals returns true.
        /// </summary>
        public static CounterOptionCode Totalize
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption.Totalize);
                return l_cuc;
            }
        }

        public static CounterOptionCode AutoReset
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption.AutoReset);
                return l_cuc;
            }
        }


        /// <summary>
        /// Each property in this group and in the _X1 to _X1000 group wraps the eCounterOption
        /// member of the same name.
        /// </summary>
        public static CounterOptionCode _1X
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption._1X);
                return l_cuc;
            }
        }

        public static CounterOptionCode _2X
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption._2X);
                return l_cuc;
            }
        }

        public static CounterOptionCode _4X
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption._4X);
                return l_cuc;
            }
        }


        public static CounterOptionCode _X1
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption._X1);
                return l_cuc;
            }
        }

        public static CounterOptionCode _X10
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption._X10);
                return l_cuc;
            }
        }

        public static CounterOptionCode _X100
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption._X100);
                return l_cuc;
            }
        }

        public static CounterOptionCode _X1000
        {
            get
            {
                CounterOptionCode l_cuc = new CounterOptionCode(eCounterOption._X1000);
                return l_cuc;
            }
        }


        //--- public override Boolean Equals ---
        public override Boolean Equals(Object obj)
        {
            // Returns false for null or for a non-CounterOptionCode argument. It returns true for
            // the same reference, or when both wrap the same enum value. For example, new
            // CounterOptionCode(eCounterOption._2X).Equals(CounterOptionCode._2X) is true.
            Boolean l_Equal = false;
            CounterOptionCode l_cuc = null;

            // Inside the class, this == obj is a plain reference comparison, because no operator
            // overload exists, so it cannot recurse into Equals.
            if (obj == null)
                l_Equal = false;

            else if (this == obj)
                l_Equal = true;

            else
            {
                // A subclass instance also passes this cast and is compared by its wrapped value
                // alone.
                l_cuc = obj as CounterOptionCode;

                if (l_cuc == null)
                    l_Equal = false;

                else
                {
                    if (_co == l_cuc._co)
                        l_Equal = true;

                    else l_Equal = false;
                }
            }
            return l_Equal;
        }

        //--- public override Int32 GetHashCode ---
        public override Int32 GetHashCode()
        {
            // Derived from the wrapped enum alone, so two equal codes always give equal hashes,
            // which keeps Equals and GetHashCode consistent for dictionary or set use.
            Int32 l_HCode = _co.GetHashCode();
            return l_HCode;
        }

        //--- public eCounterOption Value ---
        public eCounterOption Value
        {
            get
            {
                // The enum is a value type, so callers get a copy and cannot alter this instance
                // through it.
                eCounterOption l_co = _co;
                return l_co;
            }
        }
    }


    //--- Lgr5300CounterOptionType ---
    public class CounterOptionType
    {
        /// <summary>
        /// Neither field is validated; a null code or label is stored as given. Both can also be
        /// replaced later through the setters.
        /// </summary>
        private CounterOptionCode _code;
        private String _label;

        public CounterOptionType(CounterOptionCode t, string n)
        {
            // Stores the reference passed in, so the type shares that CounterOptionCode object
            // with the caller. The wrapped value itself cannot change.
            _code  = t;
            _label = n;
        }

        //--- public CounterOptionType String Name ---
        public String Name
        {
            get
            {
                String l_StrName = _label;
                return l_StrName;
            }

            set
            {
                _label = value;
            }
        }

        //--- public CounterOptionType CounterOptionCode Code ---
        public CounterOptionCode Code
        {
            get
            {
                CounterOptionCode l_cuc = _code;
                return l_cuc;
            }

            set
            {
                _code = value;
            }
        }
    }


    //--- Lgr5300IndexModeCode ---
    public class IndexModeCode
    {
        /// <summary>
        /// Same immutable single-value pattern as CounterOptionCode, over eZMode.
        /// </summary>
        private eZMode _zo;

        public IndexModeCode(eZMode zo)
        {
            _zo = zo;
        }


        /// <summary>
        /// Property names differ from the enum members they wrap: ClearOnIndex gives ClearOnZ,
        /// DecrementOnIndex gives DecrementOnZ, GateOnIndex gives GateOnZ, LatchOnIndex gives
        /// LatchOnZ, and NoOp gives IgnoreZ.
        /// </summary>
        public static IndexModeCode ClearOnIndex
        {
            get
            {
                // A new instance per read, so compare results with Equals rather than ==.
                IndexModeCode l_zoc = new IndexModeCode(eZMode.ClearOnZ);
                return l_zoc;
            }
        }

        public static IndexModeCode DecrementOnIndex
        {
            get
            {
                IndexModeCode l_zoc = new IndexModeCode(eZMode.DecrementOnZ);
                return l_zoc;
            }
        }

        public static IndexModeCode GateOnIndex
        {
            get
            {
                IndexModeCode l_zoc = new IndexModeCode(eZMode.GateOnZ);
                return l_zoc;
            }
        }

        public static IndexModeCode NoOp
        {
            get
            {
                IndexModeCode l_zoc = new IndexModeCode(eZMode.IgnoreZ);
                return l_zoc;
            }
        }

        public static IndexModeCode LatchOnIndex
        {
            get
            {
                IndexModeCode l_zoc = new IndexModeCode(eZMode.LatchOnZ);
                return l_zoc;
            }
        }


        //--- public override Boolean Equals ---
        public override Boolean Equals(Object obj)
        {
            // Follows the same steps as CounterOptionCode.Equals. A CounterOptionCode argument
            // fails the cast and yields false, even if the underlying numbers match.
            Boolean l_Equal = false;
            IndexModeCode l_zoc = null;

            if (obj == null)
                l_Equal = false;

            else if (this == obj)
                l_Equal = true;

            else
            {
                l_zoc = obj as IndexModeCode;

                if (l_zoc == null)
                    l_Equal = false;

                else
                {
                    if (_zo == l_zoc._zo)
                        l_Equal = true;

                    else l_Equal = false;
                }
            }
            return l_Equal;
        }


        //--- public override Int32 GetHashCode ---
        public override Int32 GetHashCode()
        {
            // Keeps hashing consistent with Equals by using only the wrapped eZMode.
            Int32 l_HCode = _zo.GetHashCode();
            return l_HCode;
        }


        //--- public eZMode Value ---
        public eZMode Value
        {
            get
            {
                eZMode l_zo = _zo;
                return l_zo;
            }
        }
    }   //--- IndexModeCode ---


    //--- Lgr5300IndexModeType ---
    public class IndexModeType
    {
        /// <summary>
        /// Like CounterOptionType, this keeps a caller-supplied IndexModeCode reference and a
        /// label, both replaceable and neither checked.
        /// </summary>
        private IndexModeCode _code;
        private String _label;

        public IndexModeType(IndexModeCode t, string n)
        {
            _code  = t;
            _label = n;
        }

        //--- public IndexModeType String Name ---
        public String Name
        {
            get
            {
                String l_StrName = _label;
                return l_StrName;
            }

            set
            {
                _label = value;
            }
        }


        //--- public IndexModeType IndexModeCode Code ---
        public IndexModeCode Code
        {
            get
            {
                IndexModeCode l_zoc = _code;
                return l_zoc;
            }

            set
            {
                _code = value;
            }
        }
    }  //--- IndexModeType ---

} //--- lgr5300 ---


    /// <summary>
    /// This class and the ones after it sit directly in the galsaren namespace, outside lgr5300, so
    /// callers need that namespace rather than lgr5300.
    /// </summary>
    public class DebounceTimeType
    {
        /// <summary>
        /// Unlike the other label classes, this one has no setters, so the enum value and label
        /// stay as constructed.
        /// </summary>
        private eDebounceTime _t;
        private String _label;

        /// <summary>
        /// A null label is accepted and later returned unchanged by Name.
        /// </summary>
        public DebounceTimeType(eDebounceTime t, string n)
        {
            _t     = t;
            _label = n;
        }

        //--- public DebounceTimeType String Name ---
        public String Name
        {
            get
            {
                String l_StrName = _label;
                return l_StrName;
            }
        }


        //--- public DebounceTimeType eDebounceTime Code ---
        public eDebounceTime Code
        {
            get
            {
                eDebounceTime l_Edt = _t;
                return l_Edt;
            }
        }
    }


    //--- CounterModeType ---
    public class CounterModeType
    {
        /// <summary>
        /// Holds the enum value directly rather than a code wrapper. No Equals override exists, so
        /// two instances with the same mode and label are still unequal under Equals.
        /// </summary>
        private eCIMode _mode;
        private String _label;

        public CounterModeType(eCIMode m, string n)
        {
            // Parameter order is value first, then label, matching every other constructor here.
            _mode  = m;
            _label = n;
        }


        //--- public CounterModeType String Name ---
        public String Name
        {
            get
            {
                String l_StrName = _label;
                return l_StrName;
            }

            set
            {
                _label = value;
            }
        }


        //--- public CounterModeType eCIMode Code ---
        public eCIMode Code
        {
            get
            {
                eCIMode l_eCIM = _mode;
                return l_eCIM;
            }

            set
            {
                _mode = value;
            }
        }
    }


    //--- CounterEdgeType ---
    public class CounterEdgeType
    {
        /// <summary>
        /// Same value-plus-label shape as CounterModeType, over eDebounceEdge. Equality here is by
        /// reference only.
        /// </summary>
        private eDebounceEdge _edge;
        private String _label;

        /// <summary>
        /// Whatever eDebounceEdge value is passed is stored without a range check.
        /// </summary>
        public CounterEdgeType(eDebounceEdge e, string n)
        {
            _edge  = e;
            _label = n;
        }


        //--- public CounterEdgeType String Name ---
        public String Name
        {
            get
            {
                String l_StrName = _label;
                return l_StrName;
            }

            set
            {
                _label = value;
            }
        }


        //--- public CounterEdgeType eDebounceEdge Code ---
        public eDebounceEdge Code
        {
            get
            {
                eDebounceEdge l_Edge = _edge;
                return l_Edge;
            }

            set
            {
                _edge = value;
            }
        }
    }


    //--- ModuloModeType ---
    public class ModuloModeType
    {
        /// <summary>
        /// Pairs an eModuloMode with a label. Both members are read-write after construction.
        /// </summary>
        private eModuloMode _mode;
        private String _label;

        public ModuloModeType(eModuloMode m, string n)
        {
            // Nothing is validated here; an enum value outside the named members is kept as is.
            _mode  = m;
            _label = n;
        }


        //--- public ModuloModeType String Name ---
        public String Name
        {
            get
            {
                String l_StrName = _label;
                return l_StrName;
            }

            set
            {
                _label = value;
            }
        }


        //--- public ModuloModeType eModuloMode Code ---
        public eModuloMode Code
        {
            get
            {
                eModuloMode l_eMM = _mode;
                return l_eMM;
            }

            set
            {
                _mode = value;
            }
        }
    }


    //--- DebounceModeType ---
    public class DebounceModeType
    {
        /// <summary>
        /// Pairs an eDebounceMode with a label. Equality is by reference, since Equals is not
        /// overridden.
        /// </summary>
        private eDebounceMode _mode;
        private String _label;

        public DebounceModeType(eDebounceMode m, string n)
        {
            // The label may be null or empty; Name simply returns whatever was stored last.
            _mode  = m;
            _label = n;
        }


        //--- public DebounceModeType String Name ---
        public String Name
        {
            get
            {
                String l_StrName = _label;
                return l_StrName;
            }

            set
            {
                _label = value;
            }
        }


        //--- public DebounceModeType eDebounceMode Code ---
        public eDebounceMode Code
        {
            get
            {
                eDebounceMode l_eDM = _mode;
                return l_eDM;
            }

            set
            {
                _mode = value;
            }
        }
    }
}

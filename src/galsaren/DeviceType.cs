/*
 * Pairs each logger model code with its display name and keeps one shared bindable list of all
 * models, with a lookup from a code to its entry.
 */
using System.ComponentModel;

namespace galsaren
{
    class DeviceType
    {
        eDeviceType _type;
        string _label;

        #region DeviceType Enumeration

        private static BindingList<DeviceType> types;
        /// <summary>
        /// Scans the shared list, building it first if needed, and returns the first entry whose
        /// Code matches, or null when none does. ANY_DEVICE finds the entry labelled Unknown.
        /// </summary>
        public static DeviceType FindByCode(eDeviceType dt)
        {
            foreach (DeviceType type in DeviceTypes())
            {
                if (type.Code == dt)
                {
                    return type;
                }
            }
            return null;
        }

        /// <summary>
        /// Built once and then reused; the order of the Add calls is the order shown in any bound
        /// control.
        /// </summary>
        public static BindingList<DeviceType> DeviceTypes()
        {
            if (types != null)
            {
                return types;
            }

            types = new BindingList<DeviceType>();
            types.Add(new DeviceType(eDeviceType.ANY_DEVICE, "Unknown"));
            types.Add(new DeviceType(eDeviceType.USB1616LGR, "USB-1616-LGR"));
            types.Add(new DeviceType(eDeviceType.LGR_5325, "LGR-5325"));
            types.Add(new DeviceType(eDeviceType.LGR_5327, "LGR-5327"));
            types.Add(new DeviceType(eDeviceType.LGR_5329, "LGR-5329"));

            return types;
        }
        #endregion //DeviceType Enumeration

        #region Constructors
        public DeviceType(eDeviceType tst, string n)
        {
            _type = tst;
            _label = n;
        }
        #endregion

        public string Name
        {
            get { return (_label); }
            set { _label = value; }
        }

        public eDeviceType Code
        {
            get { return (_type); }
            set { _type = value; }
        }
    }
}

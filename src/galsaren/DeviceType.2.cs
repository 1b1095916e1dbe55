/*
 * Builds, once, a shared list of device types that pairs each eDeviceType code with a display
 * label, held as a BindingList, and looks entries up by code.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DomainBaseWinForm;

namespace galsaren
{
	// Singleton class.
	// See http://msdn.microsoft.com/en-us/library/ff650316.aspx
	// This cannot be a singleton unless it is simple and un-changeable.
	class DeviceType
	{
		/// <summary>
		/// Linear scan of the shared list; the first entry whose Code matches is returned, and null
		/// when none does.
		/// </summary>
		static public DeviceType DT (eDeviceType dt){
			foreach (DeviceType t in DeviceTypes()){
				if (t.Code == dt)
					return t;
			}
			return null;
		}
		static public BindingList<DeviceType> DeviceTypes()
		{
				// Later calls return this same list, so edits by any caller are seen by all.
				if (null != types)
					return types;
				{
				types = new BindingList<DeviceType>();
				types.Add (new DeviceType(eDeviceType.ANY_DEVICE, "Unknown"));
				types.Add (new DeviceType(eDeviceType.USB1616LGR, "OM-USB-1616-LGR"));
				types.Add (new DeviceType(eDeviceType.LGR_5325, "OM-LGR-5325"));
				types.Add (new DeviceType(eDeviceType.LGR_5327, "OM-LGR-5327"));
				types.Add (new DeviceType(eDeviceType.LGR_5329, "OM-LGR-5329"));
				}
			return types;
		}
	
		public DeviceType (eDeviceType tst, string n)
		{
			_type = tst;
			_label = n;
		}
		public string Name
		{
			get {
				return _label;
			}
			set {
				_label = value;
			}
		}
		public eDeviceType Code
		{
			get {
				return _type;
			}
			set {
				_type = value;
			}
		}

		eDeviceType		_type;
		string				_label;
		static	BindingList<DeviceType> types = null;
	}
}

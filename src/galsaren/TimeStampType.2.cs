/*
 * Builds, once, a shared BindingList of timestamp styles, each pairing an eTimeStampType code with
 * a label that shows its display format.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DomainBaseWinForm;

namespace galsaren
{
	// Singleton class.
	// See http://msdn.microsoft.com/en-us/library/ff650316.aspx
	// This cannot be a singleton unless it is simple and un-changeable.
	class TimeStampType
	{
		/// <summary>
		/// The list is created on the first call and the same instance is returned afterwards, so
		/// changes made through it or its entries reach every caller.
		/// </summary>
		static public BindingList<TimeStampType> TimeStampTypes()
		{
				if (null != types)
					return types;
				{
				types = new BindingList<TimeStampType>();
				types.Add (new TimeStampType(eTimeStampType.None, "None"));
				// The patterns inside the labels are display text only; nothing here formats a
				// time with them.
				types.Add (new TimeStampType(eTimeStampType.RelativeToStart, "Seconds from Start (ss.ffffff)"));
				types.Add (new TimeStampType(eTimeStampType.TimeOfDay, "Time of Day (HH::mm:ss.fff)"));
				types.Add (new TimeStampType(eTimeStampType.DateAndTime, "Date and Time-US (MM/dd/yyyy HH:mm:ss.fff)"));
				types.Add (new TimeStampType(eTimeStampType.SortableDateAndTime, "Date and Time (yyyy-MM-dd HH:mm:ss.fff)"));
				}
			return types;
		}
	
		public TimeStampType (eTimeStampType tst, string n)
		{
			_tsType = tst;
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
		public eTimeStampType Code
		{
			get {
				return _tsType;
			}
			set {
				_tsType = value;
			}
		}

		eTimeStampType		_tsType;
		string				_label;
		static	BindingList<TimeStampType> types = null;
	}
}

/*
 * Pairs an eDIFormat code with its display label, giving a bindable list entry for choosing how a
 * digital channel's value is shown.
 */
using galsaren.lgr5300;

namespace galsaren
{
	public class DigitalFormatType
	{
		#region fields
		galsaren.eDIFormat _format;
		string _label;
		#endregion
		
		#region constructors
		public DigitalFormatType(eDIFormat fmt, string n)
		{
			_format = fmt;
			_label = n;
		}
		#endregion

		#region properties
		public string Name
		{
			get
			{
				return _label;
			}
			set{
				_label = value;
			}
		}
		public galsaren.eDIFormat Code
		{
			get
			{
				return _format;
			}
			set
			{
				_format = value;
			}
		}
		#endregion
	}
}

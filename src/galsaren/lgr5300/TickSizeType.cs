/*
 * Pairs a TickSizeCode with its display label as a bindable list entry. Because the code compares
 * by value, a separate instance can be matched to it.
 */
namespace galsaren.lgr5300
{
	public class TickSizeType
	{
		#region fields
		TickSizeCode _code;
		string _label;
		#endregion

		#region constructors
		public TickSizeType(TickSizeCode t, string n)
		{
			_code = t;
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
			set
			{
				_label = value;
			}
		}
		public TickSizeCode Code
		{
			get
			{
				return _code;
			}
			set
			{
				_code = value;
			}
		}
		#endregion
	}
}

/*
 * Pairs an eVRange code with the label shown for it, so a list of these can feed a range selector.
 * Both values can be replaced after construction.
 */
namespace galsaren
{
	public class AnalogRangeType
	{
		#region fields
		galsaren.eVRange _range;
		string _label;
		#endregion
		
		#region constructors
		public AnalogRangeType(eVRange r, string n)
		{
			_range = r;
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
		public galsaren.eVRange Code
		{
			get
			{
				return _range;
			}
			set
			{
				_range = value;
			}
		}
		#endregion
	}
}

/*
 * Pairs an eTrigType code with a display name; both fields can be replaced after construction
 * through their setters.
 */
namespace galsaren
{
	public class TriggerType
	{
		private eTrigType _tt;
		private string _label;
		public TriggerType(eTrigType tt, string n )
		{
			_tt = tt;
			_label = n;
		}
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
		public eTrigType Code
		{
			get
			{
				return _tt;
			}
			set
			{
				_tt = value;
			}
		}
	}
}

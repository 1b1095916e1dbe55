namespace galsaren.lgr5300
{
	/// <summary>
	/// Pairs a counter width code (1 = 16-bit, 2 = 32-bit) with its display label for bindable lists.
	/// </summary>
	public class CounterWidthType
	{
		uint _code;
		string _label;

		public CounterWidthType(uint c, string n)
		{
			_code = c;
			_label = n;
		}

		public string Name
		{
			get { return _label; }
			set { _label = value; }
		}

		public uint Code
		{
			get { return _code; }
			set { _code = value; }
		}
	}
}

/*
 * Wraps an eTickSize value with value equality. Each static property builds a new instance, so
 * compare codes with Equals rather than ==.
 */
namespace galsaren.lgr5300
{
	public class TickSizeCode
	{
		#region fields
		galsaren.eTickSize _ts;
		#endregion

		#region constructors
		public TickSizeCode(eTickSize ts)
		{
			_ts = ts;
		}
		#endregion

		#region properties
		public static TickSizeCode _20ns
		{
			get
			{
				return new TickSizeCode(eTickSize._20ns);
			}
		}
		public static TickSizeCode _200ns
		{
			get
			{
				return new TickSizeCode(eTickSize._200ns);
			}
		}
		public static TickSizeCode _2000ns
		{
			get
			{
				return new TickSizeCode(eTickSize._2000ns);
			}
		}
		public static TickSizeCode _20us
		{
			get
			{
				return new TickSizeCode(eTickSize._20us);
			}
		}
		/// <summary>
		/// Equal when the other object is a TickSizeCode holding the same eTickSize;
		/// _20ns.Equals(_20ns) is true even though the two are different instances.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj is TickSizeCode)
			{
				TickSizeCode tsc = (TickSizeCode)obj;
				return this._ts == tsc._ts;
			}
			else
			{
				return false;
			}
		}

		public override int GetHashCode()
		{
			int hashCode;
			// Hashing only _ts keeps instances that Equals treats as equal in the same hash
			// bucket.
			hashCode = _ts.GetHashCode();
			return hashCode;
		}
		public eTickSize Value
		{
			get
			{
				return _ts;
			}
		}
		#endregion
	}
}

/*
 * Immutable inclusive integer interval whose constructor rejects a start above the finish, so
 * ranges built through it keep Start <= Finish. A single point such as (3,3) is allowed.
 */
using System;

namespace Ixtanix.IxleLix.Domain.Model.DeviceRelative.Parsing
{
	public struct Int32Range
	{
		private readonly int mFinish;
		private readonly int mStart;

		public Int32Range(int aStart, int aFinish)
		{
			if (aStart > aFinish)
			{
				throw new ArgumentException("Invalid Int32Range. start is greater than finish");
			}
			mStart = aStart;
			mFinish = aFinish;
		}
		// meaningful properties
		public int Start
		{
			get { return mStart; }
		}

		public int Finish
		{
			get { return mFinish; }
		}

		// compare
		public static bool operator ==(Int32Range aLeft, Int32Range aRight)
		{
			// Two ranges are equal only when both ends match.
			return aLeft.Start == aRight.Start && aLeft.Finish == aRight.Finish;
		}

		public static bool operator !=(Int32Range aLeft, Int32Range aRight)
		{
			return !(aLeft == aRight);
		}

		public override bool Equals(object aAnother)
		{
			return aAnother is Int32Range && this == (Int32Range)aAnother;
		}

		public override int GetHashCode()
		{
			return mStart ^ mFinish;
		}

		/// <summary>
		/// Both ends count as inside: [1,5] and [5,9] intersect because 1 &lt;= 9 and 5 is not
		/// below 5, while [1,4] and [5,9] do not.
		/// </summary>
		public bool IsIntersects(Int32Range aRange)
		{
			return Start <= aRange.Finish && !(Finish < aRange.Start);
		}
	}
}

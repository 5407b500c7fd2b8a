using System;

namespace Ixtanix.IxleLix.Core.Controls
{
    /// <summary>
    /// Layout comparisons of doubles that treat values within rounding noise as equal, as WPF's
    /// own panels do.
    /// </summary>
    internal static class DoubleUtil
    {
        /// <summary>
        /// Relative tolerance, about ten times the machine epsilon of a double.
        /// </summary>
        private const double cDblEpsilon = 2.2204460492503131e-016;

        public static bool AreClose(double aValue1, double aValue2)
        {
            if (aValue1 == aValue2)
            {
                return true;
            }
            double lEps = (Math.Abs(aValue1) + Math.Abs(aValue2) + 10.0) * cDblEpsilon;
            double lDelta = aValue1 - aValue2;
            return (-lEps < lDelta) && (lEps > lDelta);
        }

        public static bool GreaterThan(double aValue1, double aValue2)
        {
            return (aValue1 > aValue2) && !AreClose(aValue1, aValue2);
        }

        public static bool IsNaN(double aValue)
        {
            return double.IsNaN(aValue);
        }
    }
}

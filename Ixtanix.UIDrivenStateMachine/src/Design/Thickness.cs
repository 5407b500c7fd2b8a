/*
 * Holds four integer edge widths for a frame, set through either constructor or the per-edge
 * properties, with no range check.
 */
namespace Ixtanix.UIDrivenStateMachine.Design
{
    /// <summary>
    /// Describes the thickness of a frame around a rectangle.  
    /// </summary>
    public struct Thickness
    {
        /// <summary>
        /// Backing fields for the edges; a default Thickness leaves all four at zero.
        /// </summary>
        private int mBottom;
        private int mLeft;
        private int mRight;
        private int mTop;

        /// <summary>
        /// Copies one length to every edge, so new Thickness(3) equals new Thickness(3, 3, 3, 3).
        /// </summary>
        public Thickness(int aUniformLength)
        {
            this.mLeft = aUniformLength;
            this.mTop = aUniformLength;
            this.mRight = aUniformLength;
            this.mBottom = aUniformLength;
        }

        /// <summary>
        /// Arguments run left, top, right, bottom, not in field declaration order.
        /// </summary>
        public Thickness(int aLeft, int aTop, int aRight, int aBottom)
        {
            mLeft = aLeft;
            mTop = aTop;
            mRight = aRight;
            mBottom = aBottom;
        }

        public int Left
        {
            get { return mLeft; }
            set { mLeft = value; }
        }

        public int Right
        {
            get { return mRight; }
            set { mRight = value; }
        }

        public int Top
        {
            get { return mTop; }
            set { mTop = value; }
        }

        public int Bottom
        {
            get { return mBottom; }
            set { mBottom = value; }
        }
    }
}

/*
 * Holds one matched pair of positions, a depth and angle on the from side and on the to side, plus
 * selection, tie-point and current flags and an identifier. Points sort in ascending order of
 * DepthFrom through CompareTo, and Value gives how far the to depth lies from the from depth.
 */
using System;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class DepthMatchPoint : IComparable<DepthMatchPoint>
    {
        #region #Member Varaibles
        private double depthFrom = 0.0;
        private double angleFrom = 0.0;
        private double depthTo = 0.0;
        private double angleTo = 0.0;
        private bool   selected = false;
        private bool isTiePoint = false;
        private bool isCurrent = false;

        #endregion

        #region #Properties

        public double DepthFrom
        {
            get { return depthFrom; }
            set 
            { 
                depthFrom = value; 
            }
        }

        public double AngleFrom
        {
            get { return angleFrom; }
            set { angleFrom = value; }
        }

        public double DepthTo
        {
            get { return depthTo; }
            set 
            {
                depthTo = value;
               
            }
        }

        public double AngleTo
        {
            get { return angleTo; }
            set { angleTo = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public bool IsTiePoint
        {
            get { return isTiePoint; }
            set { isTiePoint = value; }
        }

        /// <summary>
        /// Starts as Guid.Empty, so a point has no distinct identity until a caller assigns one.
        /// </summary>
        private Guid id = Guid.Empty;
        public Guid ID
        {
            get { return id; }
            set 
            { 
                id = value;
            }
        }

        public bool IsCurrent
        {
            get { return isCurrent; }
            set { isCurrent = value; }
        }

        #endregion

        #region IComparable<DepthMatchPoint> Members

        /// <summary>
        /// Orders by DepthFrom alone and ignores the angles and the to side; a null argument gives
        /// -1, so this point is placed before it.
        /// </summary>
        public int CompareTo(DepthMatchPoint point)
        {
            if (point != null)
            {
                if (this.DepthFrom < point.DepthFrom)
                    return -1;
                else
                    return 1;
            }
            else
                return -1;
        }

        #endregion


        /// <summary>
        /// Gets the correlation value which is the offset between from and to depths
        /// used currently by top of images shifting calculation.
        /// </summary>
        public double Value
        {
            get
            {
                // DepthFrom 1000 and DepthTo 1002.5 give 2.5; swapping the two depths gives -2.5.
                return depthTo - depthFrom;
            }
        }
    }
}
